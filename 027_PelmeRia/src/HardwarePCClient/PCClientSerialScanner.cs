/*
 * Reads barcodes from a serial port and delivers each completed line as a scan event. The public
 * settings fields are read only in OpenScanner, so changes need ResetScanner or Connect before
 * they apply. Incoming bytes reach _Port_DataReceived through the port's DataReceived event, or
 * through a polling thread under Mono. The handler gathers characters in _DataBuffer until a
 * carriage return arrives. It then strips an optional Honeywell symbology prefix and invokes the
 * _ScanEvent delegate registered through the base class. The event is marshalled to ParentForm's
 * thread when needed. EnableScanner only controls whether bytes that are read get processed.
 */
using System;

using NorsaTec;
using System.IO.Ports;


namespace HardwarePCClient
{
    class PCClientSerialScanner : MfgBase.BarcodeScannerBase
    {
        /// <summary>
        /// A value of -1 means no port is opened. Otherwise the port name is built as "COM" plus
        /// the number, so 3 gives "COM3".
        /// </summary>
        public int ComPort = -1;

        public int BaudRate = 9600;

        public int DataBits = 8;

        /// <summary>
        /// "E" maps to even parity and "O" to odd. Any other string, including lowercase, means no
        /// parity.
        /// </summary>
        public string Parity = "N";

        /// <summary>
        /// A value of 1 means every line starts with one Honeywell symbology identifier character.
        /// Every other value leaves the symbology as Any and the line unchanged.
        /// </summary>
        public int ScannerType = 0;

        /// <summary>
        /// The data handler reads this whenever a scan handler is registered, to decide between
        /// BeginInvoke and a direct call.
        /// </summary>
        public System.Windows.Forms.Form ParentForm = null;

        SerialPort _Port = null;
        /// <summary>
        /// While this is false, bytes are still read from the port but dropped. _DataBuffer keeps
        /// whatever it held before.
        /// </summary>
        bool _ScanningEnabled = false;

        /// <summary>
        /// Holds the characters of the current line. It is emptied after each scan is delivered.
        /// </summary>
        string _DataBuffer = "";


        public override void Connect(object Container, object Components)
        {
            OpenScanner();
        }

        public override void Disconnect()
        {
            CloseScanner();
        }

        public override void EnableScanner(bool bEnable)
        {
            _ScanningEnabled = bEnable;
        }

        public void ResetScanner()
        {
            CloseScanner();
            System.Threading.Thread.Sleep(1000);
            OpenScanner();
        }

        private void OpenScanner()
        {
            // An existing port is closed and disposed first, so only one SerialPort instance is
            // held at a time.
            if ( _Port != null )
            {
                CloseScanner();
            }

            try
            {
                if (ComPort >= 0)
                {
                    System.IO.Ports.Parity PortParity = System.IO.Ports.Parity.None;
                    if ( Parity == "E" )
                        PortParity = System.IO.Ports.Parity.Even;
                    else if ( Parity == "O" )
                        PortParity = System.IO.Ports.Parity.Odd;

                    _Port = new SerialPort("COM" + ComPort.ToString() );
                    _Port.BaudRate = BaudRate;
                    _Port.DataBits = DataBits;
                    _Port.Parity = PortParity;
                    // The handler is attached before Open, so bytes that arrive right after the
                    // port opens are not missed.
                    _Port.DataReceived += new SerialDataReceivedEventHandler(_Port_DataReceived);
                    _Port.Open();
                    // Mono's SerialPort never raises DataReceived: a reader thread hands waiting bytes to the same handler
                    if (Type.GetType("Mono.Runtime") != null)
                        StartMonoReader(_Port);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        void StartMonoReader(SerialPort Port)
        {
            // The polling loop checks every 50 ms and calls the same handler with null event args.
            // The handler ignores the args and reads from _Port.
            System.Threading.Thread reader = new System.Threading.Thread(delegate()
            {
                try
                {
                    // Ends when the port is closed (CloseScanner, ResetScanner)
                    while (Port.IsOpen)
                    {
                        if (Port.BytesToRead > 0)
                            _Port_DataReceived(Port, null);
                        System.Threading.Thread.Sleep(50);
                    }
                }
                catch
                {
                }
            });
            // As a background thread, the poller does not keep the process alive at exit.
            reader.IsBackground = true;
            reader.Start();
        }

        void CloseScanner()
        {
            try
            {
                if (_Port != null)
                {
                    // Close is called only on an open port, but Dispose always runs. Nulling the
                    // field makes the data handler stop reading and tells OpenScanner there is
                    // nothing to close.
                    if ( _Port.IsOpen)
                        _Port.Close();
                    _Port.Dispose();
                    _Port = null;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        void _Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The handler can still run on the serial or polling thread after CloseScanner has
                // cleared the field, hence this null check.
                if (_Port != null)
                {
                    // Each call drains every byte that is waiting, so several scans can be
                    // delivered from one event.
                    while (_Port.BytesToRead > 0)
                    {
                        int i = _Port.ReadByte();
                        if (_ScanningEnabled == true)
                        {
                            // This control has a fixed carriage return at the end. When that character is received
                            // handle the received buffer
                            switch (i)
                            {
                                // Line feeds are dropped, so both CR and CR LF endings produce
                                // exactly one scan per line.
                                case 10:       // We never know what kind of reader will be attached must ignore the line feed
                                    break;
                                // Example: the bytes '1', '2', '3', 13, 10 deliver the barcode
                                // "123", and the trailing 10 is ignored. A lone CR delivers an
                                // empty barcode.
                                case 13:    // First should be carriage return that is the end of each line 
                                    {
                                        MfgBase.SymbologyHelpersBase.Symbologies Symbology = MfgBase.SymbologyHelpersBase.Symbologies.Any;
                                        switch (ScannerType)
                                        {
                                            case 1:     // Honeywell scanner
                                                if (_DataBuffer.Length > 0)
                                                {
                                                    // The first character is converted to an integer and
                                                    // cast to the Symbologies enum, then removed from
                                                    // the barcode. With ScannerType 1, an empty line
                                                    // stays Any.
                                                    int iSymbologyID = HoneywellScanner.ConvertSymbologyIDToSymbology(_DataBuffer.Substring(0, 1));
                                                    Symbology = (MfgBase.SymbologyHelpersBase.Symbologies)iSymbologyID;
                                                    _DataBuffer = _DataBuffer.Substring(1);
                                                }
                                                break;
                                            case 0:     // No symbology in the scanner
                                                break;
                                            default:
                                                break;
                                        }

                                        MfgBase.BarcodeScannerBase.ScanEventArgs scanArgs = new MfgBase.BarcodeScannerBase.ScanEventArgs(_DataBuffer, Symbology);

                                        // Make sure that anyone hosting it will receive the event on the right thread
                                        if (_ScanEvent != null)
                                        {
                                            // Off the UI thread, BeginInvoke queues the delegate
                                            // without waiting, so the reading thread is not
                                            // blocked by the handler.
                                            if (ParentForm.InvokeRequired == true)
                                            {
                                                ParentForm.BeginInvoke(_ScanEvent, new Object[] { scanArgs });
                                            }
                                            else
                                            {
                                                _ScanEvent(scanArgs);
                                            }
                                        }

                                        // Prepare for the next line
                                        _DataBuffer = "";
                                    }
                                    break;
                                default:
                                    // Each byte becomes one char with the same code value. No text
                                    // encoding is applied.
                                    _DataBuffer += Convert.ToChar(i);
                                    break;
                            }
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                // After a failure the exception is logged, and whatever is already in _DataBuffer
                // stays there for the next line.
                ErrorLogging.LogException(ex);
            }
        }
    }
}
