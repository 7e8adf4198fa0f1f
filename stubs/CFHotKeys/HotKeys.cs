// Stand-in for CFHotKeys (a .NET Compact Framework hot-key library): HotKeys raises KeyPressed when a
// registered key goes down. The key state comes from coredll's GetAsyncKeyState (on this machine the
// Honeywell device stand-in, mapped in CFHotKeys.dll.config), polled on a background thread, so the
// event is raised on that thread. Without a key-state source no key is ever reported.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace CFHotKeys
{
    public class HotKeys
    {
        public delegate void KeyPressedEventHandler(Keys key);

        public event KeyPressedEventHandler KeyPressed;

        [DllImport("coredll.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        private readonly List<Keys> _Registered = new List<Keys>();
        private readonly List<Keys> _Down = new List<Keys>();
        private Thread _Poller;

        public void Register(Keys key)
        {
            lock (_Registered)
            {
                if (!_Registered.Contains(key))
                    _Registered.Add(key);
                if (_Poller == null)
                {
                    _Poller = new Thread(Poll);
                    _Poller.IsBackground = true;
                    _Poller.Start();
                }
            }
        }

        public void UnRegister(Keys key)
        {
            lock (_Registered)
            {
                _Registered.Remove(key);
                _Down.Remove(key);
            }
        }

        private void Poll()
        {
            while (true)
            {
                Keys[] keys;
                lock (_Registered)
                {
                    if (_Registered.Count == 0)
                    {
                        _Poller = null;
                        return;
                    }
                    keys = _Registered.ToArray();
                }

                foreach (Keys key in keys)
                {
                    bool down;
                    try
                    {
                        down = GetAsyncKeyState(key) < 0;
                    }
                    catch (Exception)
                    {
                        lock (_Registered)
                            _Poller = null;
                        return;
                    }

                    bool pressed;
                    lock (_Registered)
                    {
                        pressed = down && !_Down.Contains(key) && _Registered.Contains(key);
                        if (down && !_Down.Contains(key))
                            _Down.Add(key);
                        else if (!down)
                            _Down.Remove(key);
                    }
                    KeyPressedEventHandler handler = KeyPressed;
                    if (pressed && handler != null)
                        handler(key);
                }
                Thread.Sleep(20);
            }
        }
    }
}
