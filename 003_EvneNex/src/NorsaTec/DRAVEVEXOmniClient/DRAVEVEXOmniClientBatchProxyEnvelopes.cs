/*
 * Converts request and response envelopes to and from a small XML format built by reflection, and
 * to a length-prefixed byte form. EnvelopeBase holds one XmlWriter and one XmlReader as instance
 * state. Serialize opens the writer on a stream, writes a root element named after the runtime
 * class, lets the subclass write its parts through SerializeProperties, then finishes the
 * document. Deserialize opens the reader, checks that the root element carries the same class name
 * and hands each child element to DeserializeProperties. The overrides of that method call
 * ReadObjectProperties to fill the matching field from wherever the reader currently stands. Each
 * nested envelope pairs fixed element names with its fields: Authentication and Request for
 * requests, Result and Response for responses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using NorsaTec.DRAVEVEXOmniClient;
using System.Reflection;

namespace NorsaTec.DRAVEVEXOmniClient
{
    using OmniSvr;

    /// <summary>
    /// Serves only as a container for the nested envelope types; it has no fields, and its
    /// constructor does nothing.
    /// </summary>
    public class DRAVEVEXOmniClientBatchProxyEnvelopes
    {
        #region Constructor / Destructor / Cleanup
        public DRAVEVEXOmniClientBatchProxyEnvelopes()
        {
        }
        #endregion

        /// <summary>
        /// Base for every envelope below. A subclass writes its parts in SerializeProperties and
        /// reads them back in DeserializeProperties. Both methods must use the same element names,
        /// so that a serialized envelope loads into a new instance of the same class.
        /// </summary>
        public class EnvelopeBase
        {
            /// <summary>
            /// Set by CreateDocument and wrapped by _xw. Both are replaced on each Serialize call,
            /// so one envelope instance must not be serialized on two threads at once.
            /// </summary>
            StreamWriter _sw;
            XmlWriter _xw;
            /// <summary>
            /// Set by OpenDocument and moved forward node by node by ReadValue.
            /// ReadObjectProperties and the DeserializeProperties overrides all continue from
            /// wherever the previous call left this reader.
            /// </summary>
            XmlReader _xr;

            #region Mechanics

            /// <summary>
            /// Matches member names case-insensitively, so text written as a member name in any
            /// casing parses back to that member. Enum.Parse also accepts a numeric string such as
            /// "2", and it throws ArgumentException for an empty string or a name the enum lacks.
            /// </summary>
            protected T ParseEnum<T>(string value)
            {
                return (T)Enum.Parse(typeof(T), value, true);
            }

            /// <summary>
            /// Must run before any StartObject or WriteValue call, because those use _xw without a
            /// null check. Indent is turned on, which places line breaks and indentation between
            /// elements; the reading methods later step over these as whitespace nodes.
            /// </summary>
            protected void CreateDocument(Stream fs)
            {
                // Create a writer to work with the stream...  
                _sw = new StreamWriter(fs);
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                _xw = XmlWriter.Create(_sw, settings);

                // Writes the XML declaration, which OpenDocument and GetDocumentType read past
                // before they reach the root element.
                _xw.WriteStartDocument();
            }

            /// <summary>
            /// WriteEndDocument closes any elements still open, and Flush pushes the buffered text
            /// through the StreamWriter into the caller's stream. With the default CloseOutput
            /// setting, closing the XmlWriter leaves the StreamWriter and the caller's stream open,
            /// which SerializeWithLength relies on when it reads its memory stream afterwards. The
            /// null check lets this run even when CreateDocument was never called.
            /// </summary>
            protected void CompleteDocument()
            {
                if (null != _xw)
                {
                    _xw.WriteEndDocument();
                    _xw.Flush();
                    _xw.Close();
                    ((IDisposable)_xw).Dispose();
                }
            }

            /// <summary>
            /// Each StartObject needs a matching EndObject. The name must be a valid XML name,
            /// which holds for the type, property and fixed names passed in this file.
            /// </summary>
            protected void StartObject(string strObjectType)
            {
                _xw.WriteStartElement(strObjectType);
            }

            protected void EndObject()
            {
                _xw.WriteEndElement();
            }


            /// <summary>
            /// Writes a leaf element whose text the writer escapes. For example, WriteValue("Name",
            /// "a&lt;b") gives &lt;Name&gt;a&amp;lt;b&lt;/Name&gt;, and ReadValue later returns the
            /// unescaped text "a&lt;b".
            /// </summary>
            internal void WriteValue(string strValueName, string strValue)
            {
                _xw.WriteStartElement(strValueName);
                _xw.WriteValue(strValue);
                _xw.WriteEndElement();
            }

            /// <summary>
            /// Formats the number with ToString before writing, so 42 becomes
            /// &lt;Count&gt;42&lt;/Count&gt;. On reading, it arrives as text, and an int property
            /// is filled from it through GlobalHelpers.SafeInt.
            /// </summary>
            internal void WriteValue(string strValueName, int iValue)
            {
                _xw.WriteStartElement(strValueName);
                _xw.WriteValue(iValue.ToString());
                _xw.WriteEndElement();
            }

            /// <summary>
            /// Used for Int64 array items, each written as &lt;Int64&gt;n&lt;/Int64&gt;. On
            /// reading, Convert.ToInt64 turns the text back into a number, and empty text becomes
            /// 0.
            /// </summary>
            internal void WriteValue(string strValueName, long lValue)
            {
                _xw.WriteStartElement(strValueName);
                _xw.WriteValue(lValue.ToString());
                _xw.WriteEndElement();
            }

            /// <summary>
            /// Writes o as one element named strObjectName. An enum becomes a leaf holding its
            /// member name. Any other object becomes a container with one child per public
            /// property, each named after its property. Fields of o are not visited, so the
            /// envelope classes pass each of their fields in by name. Only array properties are
            /// expanded further. A non-array property of a class type is written as one text value
            /// through GlobalHelpers.SafeString, not as a nested container.
            /// </summary>
            protected void WriteObjectAndProperties(object o, string strObjectName)
            {
                // Result fields take this branch: the leaf holds the member name that ParseEnum
                // reads back. An enum value with no named member is written as its number, for
                // example "0" for an unset result whose enum has no member equal to zero.
                if (o is Enum)
                {
                    WriteValue(strObjectName, o.ToString());
                }
                else
                {
                    StartObject(strObjectName);

                    object oValue;
                    // Properties are visited in the order reflection returns them. The reader does
                    // not depend on that order, because it looks up each element by name.
                    foreach (PropertyInfo pi in o.GetType().GetProperties())
                    {
                        // An array property always gets its own container element, even when it is
                        // null or empty. With no content inside, the writer emits it in short
                        // form, such as <Items />.
                        if (pi.PropertyType.IsArray == true)
                        {
                            StartObject(pi.Name);

                            oValue = pi.GetValue(o, null);
                            if (oValue != null)
                            {

                                // A byte array is written as one Base64 string directly inside the
                                // container, not as item elements. For example, the bytes 1, 2, 3
                                // give <Data>AQID</Data>, and ReadObjectProperties decodes this
                                // with Convert.FromBase64String.
                                if (oValue is System.Byte[])
                                {
                                    _xw.WriteValue(Convert.ToBase64String(oValue as Byte[]));
                                }
                                else if (oValue is String[])
                                {
                                    string[] aStr = oValue as string[];
                                    foreach (string str in aStr)
                                    {
                                        // For every non-null item, GetType().Name is "String", so
                                        // each item is written as <String>text</String>. The
                                        // reader ignores item names and builds items from the
                                        // array's element type instead.
                                        WriteValue(str.GetType().Name, str);
                                    }
                                }
                                else if (oValue is Int64[])
                                {
                                    Int64[] alngs = oValue as Int64[];
                                    foreach (Int64 lng in alngs)
                                    {
                                        // Each item becomes <Int64>n</Int64> through the long
                                        // overload of WriteValue.
                                        WriteValue(lng.GetType().Name, lng);
                                    }
                                }
                                else
                                {
                                    // Any other array is cast to object[], which succeeds for
                                    // arrays of reference types through array covariance. Each
                                    // item is written recursively under its runtime type name, so
                                    // an array of a class type yields one container per item with
                                    // that item's properties inside.
                                    System.Object[] aObj = pi.GetValue(o, null) as Object[];
                                    foreach (Object obj in aObj)
                                    {
                                        WriteObjectAndProperties(obj, obj.GetType().Name);
                                    }
                                }

                            }


                            // Closes the array container whether or not the value was null. For
                            // arrays other than byte[], a null array and an empty array are
                            // therefore written the same way, and both read back as a zero-length
                            // array.
                            EndObject();
                        }
                        else
                        {
                            // A scalar property becomes a leaf element, and its value passes
                            // through GlobalHelpers.SafeString before it is written.
                            WriteValue(pi.Name, GlobalHelpers.SafeString(pi.GetValue(o, null)));
                        }
                    }

                    // Closes the element opened for the object itself. It pairs with the
                    // StartObject call above, and the array containers were already closed inside
                    // the loop.
                    EndObject();
                }
            }


            #endregion

            #region Write
            /// <param name="fs">The Data Stream to write to.</param>
            /// <summary>
            /// <para>Serializes the EnvelopeBase object into the stream specified.</para>
            /// </summary>
            public void Serialize(Stream fs)
            {
                // The call order is fixed: open the writer, write the root, let the subclass write
                // its children, close the root, then finish the document. Nothing is certain to
                // reach fs until CompleteDocument flushes the writer.
                CreateDocument(fs);

                // The root element takes the runtime class name, for example RemoteSQL_Request.
                // Deserialize compares against this name, and GetDocumentType returns it.
                StartObject(this.GetType().Name);

                // Go through all our properties...
                SerializeProperties();

                EndObject();

                CompleteDocument();
            }

            /// <param name="streamOutput">The Data Stream to write to.</param>
            /// <summary>
            /// <para>Serializes the EnvelopeBase object into the stream specified, with a leading integer that indicates the 
            /// serialized document length. The document length does NOT include the length of the 
            /// leading value indicating the document length.</para>
            /// </summary>
            public void SerializeWithLength(Stream streamOutput)
            {
                // The document is built in memory first, because its byte length must be known
                // before anything is written to streamOutput.
                using (MemoryStream ms = new MemoryStream())
                {
                    Serialize(ms);

                    ms.Seek(0, SeekOrigin.Begin);
                    // The cast to int caps the document at int.MaxValue bytes. The length counts
                    // only the XML bytes, not the four bytes of the prefix itself.
                    int iLen = (int)ms.Length;

                    // BitConverter uses the machine's byte order, which is little-endian on common
                    // platforms. For example, a 300-byte document (0x012C) is preceded by the
                    // bytes 2C 01 00 00, and any reader must decode the prefix with the same
                    // order.
                    streamOutput.Write(BitConverter.GetBytes(iLen), 0, 4);
                    // ToArray copies the whole buffer from its start, whatever the current
                    // position, so exactly iLen bytes follow the prefix.
                    streamOutput.Write(ms.ToArray(), 0, iLen);
                }

            }

            /// <summary>
            /// Writes nothing by default, so an envelope that does not override this serializes to
            /// an empty root element. Overrides run between the root's start and end tags, and they
            /// must close every element they open.
            /// </summary>
            public virtual void SerializeProperties()
            {
            }

            #endregion

            #region Read

            /// <param name="fs">The Data Stream to read from.</param>
            /// <summary>
            /// <para>Opens the stream specified for reading the EnvelopeBase object.</para>
            /// </summary>
            protected void OpenDocument(Stream fs)
            {
                // The reader uses default settings, so it reports whitespace nodes instead of
                // skipping them. ReadValue and ReadObjectProperties step over those nodes
                // explicitly. XmlReader.Create with default settings also leaves fs open when the
                // reader is closed.
                _xr = XmlReader.Create(fs);
                // For a document written by Serialize, the first Read lands on the XML declaration
                // and the second on the line break after it. The next ReadValue then skips that
                // whitespace and stops on the root element.
                _xr.Read();
                _xr.Read();
            }

            /// <summary>
            /// Releases the reader but not the caller's stream. The null check allows a call when
            /// OpenDocument never ran.
            /// </summary>
            protected void CloseDocument()
            {
                if (null != _xr)
                {
                    _xr.Close();
                    ((IDisposable)_xr).Dispose();
                }
            }

            /// <summary>
            /// Reads one element, reports its name and text, and leaves the reader after it. A leaf
            /// such as &lt;Count&gt;5&lt;/Count&gt; yields "Count" and "5", returns true, and moves
            /// past the leaf's end tag. A container yields its name, with its indentation as the
            /// value, and leaves the reader on its first child, so later calls read the children.
            /// On an end tag, it returns false with an empty name and value and moves past that
            /// tag, which is how callers learn that the current container has ended.
            /// </summary>
            protected bool ReadValue(out string strName, out string strValue)
            {
                bool bFound = false;

                strName = "";
                strValue = "";

                // Forward (Read) to the first genuine thingy...
                while (_xr.NodeType == XmlNodeType.SignificantWhitespace || _xr.NodeType == XmlNodeType.Whitespace)
                    _xr.Read();

                // Leading whitespace has already been skipped at this point. Only an element
                // counts as a value; any other node, most often an end tag, falls to the else
                // branch.
                if (_xr.NodeType == XmlNodeType.Element)
                {
                    bFound = true;

                    // Get the Name...
                    strName = _xr.Name;

                    // An empty element such as <Items /> has no text and no separate end tag, so
                    // the else branch only steps past it and leaves strValue empty.
                    if (!_xr.IsEmptyElement)
                    {
                        // Forward (Read) to the Value...
                        do
                        {
                            // Only SignificantWhitespace is skipped here. The ordinary indentation
                            // after a container's start tag is a Whitespace node that has a value,
                            // so it becomes strValue, and the Read that follows lands on the
                            // container's first child.
                            _xr.Read();
                        } while (_xr.NodeType == XmlNodeType.SignificantWhitespace);

                        // For a leaf with text, the node here is its Text node. For an element
                        // with no text before its end tag, the node is that end tag; it has no
                        // value, and the loop below consumes it.
                        if (_xr.HasValue)
                        {
                            strValue = _xr.Value;

                            // This should push us onto the EndElement...
                            _xr.Read();
                        }
                    }
                    else
                    {
                        // Move past the empty element...
                        _xr.Read();
                    }

                    // Consumes the end tag of the leaf just read. Serialize indents its output, so
                    // a line break separates this tag from any enclosing end tag. The loop
                    // therefore stops there and leaves the enclosing tag for a later call, which
                    // returns false on it.
                    while (_xr.NodeType == XmlNodeType.EndElement)
                    {
                        _xr.Read();
                    }
                }
                else
                {
                    // Forward (Read) to the first genuine thingy...
                    do
                    {
                        // Steps past the node that is not an element, normally the end tag of the
                        // current container, so each false return consumes exactly one closing
                        // tag.
                        _xr.Read();
                    }
                    while (_xr.NodeType == XmlNodeType.SignificantWhitespace);
                }

                return bFound;
            }

            /// <summary>
            /// Fills the public properties of o from consecutive child elements until ReadValue
            /// reaches the enclosing container's end tag. The reader must stand on the container's
            /// first child, which is where ReadValue leaves it after returning the container. Each
            /// element name is looked up with GetProperty, which is case-sensitive. The value of a
            /// leaf with no matching property is dropped.
            /// </summary>
            protected void ReadObjectProperties(object o)
            {
                string strName = "";
                string strValue = "";

                try
                {
                    // Go through all our properties...
                    System.Type oType = o.GetType();

                    while (ReadValue(out strName, out strValue))
                    {
                        // For example, <Count>8080</Count> inside the container sets an int
                        // property named Count to 8080 through GlobalHelpers.SafeInt. A bool
                        // property goes through GlobalHelpers.SafeBool in the same way.
                        PropertyInfo oProp = oType.GetProperty(strName);
                        if (oProp != null)
                        {
                            if (oProp.PropertyType == typeof(int))
                            {
                                oProp.SetValue(o, GlobalHelpers.SafeInt(strValue), null);
                            }
                            else if (oProp.PropertyType == typeof(bool))
                            {
                                oProp.SetValue(o, GlobalHelpers.SafeBool(strValue), null);
                            }
                            else if (oProp.PropertyType == typeof(byte[]))
                            {
                                // Empty Base64 text, which is what a null byte array produces on
                                // writing, leaves the property at its current value instead of
                                // setting an empty array.
                                if (strValue != "")
                                    oProp.SetValue(o, Convert.FromBase64String(strValue), null);
                            }
                            else if (oProp.PropertyType.IsArray == true)
                            {
                                // Items are collected in a list first, because their count is
                                // known only once the container's end tag has been reached.
                                List<Object> aoList = new List<object>();

                                // After an empty container such as <Items />, ReadValue has
                                // already stepped past it, and the reader rests on the whitespace
                                // that follows. That node is skipped, and the array gets zero
                                // items. Otherwise, the reader is on the first item.
                                if (_xr.IsEmptyElement || _xr.NodeType == XmlNodeType.SignificantWhitespace || _xr.NodeType == XmlNodeType.Whitespace)
                                {
                                    _xr.Read();
                                }
                                else
                                {
                                    // Reads items until ReadValue returns false on the container's
                                    // end tag, which it also consumes. Item element names are not
                                    // checked; the property's element type alone decides how each
                                    // item is built.
                                    while (ReadValue(out strName, out strValue))
                                    {
                                        if (strName != "")
                                        {
                                            object oItem;

                                            if (oProp.PropertyType.GetElementType() == typeof(string))
                                            {
                                                oItem = strValue;
                                            }
                                            else if (oProp.PropertyType.GetElementType() == typeof(Int64))
                                            {
                                                // Empty text becomes 0. Other text goes through
                                                // Convert.ToInt64, which throws on text that is not
                                                // a number and so ends the whole read through the
                                                // catch below.
                                                if (strValue != "")
                                                    oItem = Convert.ToInt64(strValue);
                                                else
                                                    oItem = 0L;
                                            }
                                            else
                                            {
                                                // Other element types are created with their public
                                                // parameterless constructor and filled recursively.
                                                // The reader stands on the item's first child, and
                                                // the nested call returns after consuming the item's
                                                // end tag.
                                                oItem = Activator.CreateInstance(oProp.PropertyType.GetElementType());
                                                ReadObjectProperties(oItem);
                                            }

                                            aoList.Add(oItem);
                                        }
                                    }
                                }

                                // Array.CreateInstance builds an array of the exact element type,
                                // for example string[] for a string-array property, because a
                                // List<object> could not be assigned to that property. SetValue
                                // then copies the items across in document order.
                                Array aItemArray = Array.CreateInstance(oProp.PropertyType.GetElementType(), aoList.Count);

                                for (int i = 0; i < aoList.Count; i++)
                                {
                                    aItemArray.SetValue(aoList[i], i);
                                }

                                // The new array replaces the property's previous value, so a
                                // container with no items yields a zero-length array rather than
                                // null.
                                oProp.SetValue(o, aItemArray, null);
                            }
                            else if (oProp.PropertyType == typeof(string))
                            {
                                // String properties take the text unchanged. Properties of any
                                // other type, such as long, an enum or a non-array class, are not
                                // set, so they keep their constructed values.
                                oProp.SetValue(o, strValue, null);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception, such as one from bad number or Base64 text, stops reading this
                    // object and is logged instead of thrown. Properties set before it keep their
                    // values. The reader stays where the failure happened, and Deserialize
                    // continues from that point.
                    ErrorLogging.LogException(ex);
                }

            }


            /// <param name="fs">The Data Stream to read from.</param>
            /// <summary>
            /// <para>Loads the EnvelopeBase object from the stream specified.</para>
            /// </summary>
            public void Deserialize(Stream fs)
            {
                string strName = "";
                string strValue = "";

                // Open the document...
                OpenDocument(fs);

                // Move into the first available element...
                ReadValue(out strName, out strValue);
                // The root element must carry this instance's class name. A document written by a
                // different envelope class loads nothing, and the reader is simply closed. For
                // example, RemoteSQL_Request.Deserialize accepts only a <RemoteSQL_Request> root.
                if (strName == this.GetType().Name)
                {
                    // Each top-level child is handed to DeserializeProperties with its name and
                    // text. For a container, the override must read its contents at once through
                    // ReadObjectProperties, because the reader sits on the container's first
                    // child. Otherwise the next ReadValue would return those children as top-level
                    // names. The loop stops when ReadValue returns an empty name at the root's end
                    // tag.
                    do
                    {
                        ReadValue(out strName, out strValue);
                        if (strName != "")
                        {
                            DeserializeProperties(strName, strValue);

                        }

                    }
                    while (strName != "");
                }

                // Reached only when every DeserializeProperties call returns normally.
                // ReadObjectProperties catches its own exceptions, but ParseEnum does not.
                CloseDocument();
            }


            /// <summary>
            /// Ignores every element by default. Overrides receive each top-level child's name with
            /// its text. For a leaf, that text is the value; for a container, it is only
            /// indentation, and the content must be read from the reader.
            /// </summary>
            public virtual void DeserializeProperties(string strPropertyName, string strValue)
            {

            }

            #endregion

            #region Utilities

            /// <param name="strFileName">The filename of the serialized envelope object</param>
            /// <summary>
            /// <para>Gets the type of DataTier EnvelopeBase class type that was serialized into the specified file.</para>
            /// </summary>
            public static string GetDocumentType(string strFileName)
            {
                // Stays empty if the file cannot be opened or parsed; the exception is logged, not
                // thrown.
                string strDocType = "";

                try
                {
                    // Create your Stream object
                    using (Stream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // The file is opened with FileShare.ReadWrite, so a process that already
                        // holds it open for writing does not block this read.
                        using (XmlReader xr = System.Xml.XmlReader.Create(fs))
                        {
                            // Read past an element...
                            xr.Read();
                            // Works like OpenDocument: the two Reads pass the XML declaration and
                            // reach the line break after it, and then one whitespace node is
                            // skipped. The reader's Name is then the root element, that is, the
                            // envelope class name, such as GetProgramList_Request, for files laid
                            // out as Serialize writes them.
                            xr.Read();

                            // Forward (Read) to the first genuine node...
                            if (xr.NodeType == XmlNodeType.SignificantWhitespace || xr.NodeType == XmlNodeType.Whitespace)
                                xr.Read();

                            // Read the sucker...
                            strDocType = xr.Name;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogException(ex);
                }

                // The caller gets a class name it can compare with envelope type names before it
                // chooses which envelope to Deserialize into.
                return strDocType;
            }
        #endregion
        }
        /// <summary>
        /// Request envelope whose document is &lt;OmniLoadProgram_Request&gt;, holding an
        /// &lt;Authentication&gt; container and then a &lt;Request&gt; container, each filled with
        /// that object's public properties.
        /// </summary>
        public class OmniLoadProgram_Request : EnvelopeBase
        {
            /// <summary>
            /// Both fields start as new instances, so ReadObjectProperties has objects to fill in
            /// place. Only the public properties of the request type are written, because
            /// WriteObjectAndProperties does not visit fields of the objects it writes.
            /// </summary>
            public DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request = new DRAVEVEXOmniLoadProgramOmniLoadProgramRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            /// <summary>
            /// Names other than Authentication and Request are ignored. A match fills the existing
            /// object in place, so any property missing from the document keeps its default value.
            /// </summary>
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response envelope written as a &lt;Result&gt; leaf holding the return-code member name,
        /// followed by a &lt;Response&gt; container.
        /// </summary>
        public class OmniLoadProgram_ResponseEnvelope : EnvelopeBase
        {
            /// <summary>
            /// If never assigned, this holds the enum's zero value. It is written as the name of
            /// the member equal to zero, or as "0" when no member has that value.
            /// </summary>
            public DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes OmniLoadProgramResult;
            public DRAVEVEXOmniLoadProgramOmniLoadProgramResponse Response = new DRAVEVEXOmniLoadProgramOmniLoadProgramResponse();
            public override void SerializeProperties()
            {
                // The element is named Result, not after the field, and DeserializeProperties must
                // match that same name.
                WriteObjectAndProperties(OmniLoadProgramResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    // strValue is the text of the <Result> leaf. ParseEnum throws if the text
                    // names no member of the return-code enum, and that exception passes out of
                    // Deserialize.
                    this.OmniLoadProgramResult = ParseEnum<DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Same two-part layout as OmniLoadProgram_Request, under a root named
        /// OmniLoadProgramPollReady_Request, with the PollReady request type inside
        /// &lt;Request&gt;.
        /// </summary>
        public class OmniLoadProgramPollReady_Request : EnvelopeBase
        {
            public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request = new DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            /// <summary>
            /// Authentication is written before Request. Reading matches elements by name, so input
            /// documents may present the two in either order.
            /// </summary>
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Pairs the PollReady return code in &lt;Result&gt; with a &lt;Response&gt; container of
        /// the PollReady response type.
        /// </summary>
        public class OmniLoadProgramPollReady_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReadyResult;
            public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse Response = new DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(OmniLoadProgramPollReadyResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    // Accepts the member name in any casing, because ParseEnum ignores case.
                    this.OmniLoadProgramPollReadyResult = ParseEnum<DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope with the Complete request type inside &lt;Request&gt;, under a root
        /// named OmniLoadProgramComplete_Request.
        /// </summary>
        public class OmniLoadProgramComplete_Request : EnvelopeBase
        {
            public DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request = new DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Has no Response part: its document holds only the &lt;Result&gt; leaf, and
        /// DeserializeProperties ignores any other child.
        /// </summary>
        public class OmniLoadProgramComplete_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes OmniLoadProgramCompleteResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(OmniLoadProgramCompleteResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.OmniLoadProgramCompleteResult = ParseEnum<DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// The only request envelope here without a Request field, so its document is the root with
        /// just an &lt;Authentication&gt; container.
        /// </summary>
        public class GetProgramList_Request : EnvelopeBase
        {
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
            }
            /// <summary>
            /// A &lt;Request&gt; element in the input, if present, is ignored, because no field
            /// receives it.
            /// </summary>
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
            }
        }

        /// <summary>
        /// Carries a &lt;Result&gt; leaf plus a &lt;Response&gt; container of the program-list
        /// response type. Any array property on that type becomes a container of item elements, as
        /// WriteObjectAndProperties lays out.
        /// </summary>
        public class GetProgramList_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXGetProgramListGetProgramListReturnCodes GetProgramListResult;
            public DRAVEVEXGetProgramListGetProgramListResponse Response = new DRAVEVEXGetProgramListGetProgramListResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(GetProgramListResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.GetProgramListResult = ParseEnum<DRAVEVEXGetProgramListGetProgramListReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named GetFileBulk_Request. Any byte-array property of its
        /// request type travels as Base64 text inside its own element.
        /// </summary>
        public class GetFileBulk_Request : EnvelopeBase
        {
            public DRAVEVEXGetFileBulkGetFileBulkRequest Request = new DRAVEVEXGetFileBulkGetFileBulkRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container. A byte-array
        /// property that arrives empty keeps its prior value when read, rather than becoming a
        /// zero-length array.
        /// </summary>
        public class GetFileBulk_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXGetFileBulkGetFileBulkReturnCodes GetFileBulkResult;
            public DRAVEVEXGetFileBulkGetFileBulkResponse Response = new DRAVEVEXGetFileBulkGetFileBulkResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(GetFileBulkResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.GetFileBulkResult = ParseEnum<DRAVEVEXGetFileBulkGetFileBulkReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteScript_Request. Its Authentication and Request
        /// objects are written and read with the same reflection rules as every other request here.
        /// </summary>
        public class RemoteScript_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptRequest Request = new DRAVEVEXRemoteScriptRemoteScriptRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Its return-code and response types are shared by the RemoteScriptFile,
        /// RemoteScriptReturnFile and RemoteAssemblyCall response envelopes, which differ from this
        /// one only in the field name and the root element name.
        /// </summary>
        public class RemoteScript_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptResult;
            public DRAVEVEXRemoteScriptRemoteScriptResponse Response = new DRAVEVEXRemoteScriptRemoteScriptResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteScriptResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    // An unknown member name throws from ParseEnum before Response is read, so the
                    // Response object keeps whatever it held before this call.
                    this.RemoteScriptResult = ParseEnum<DRAVEVEXRemoteScriptRemoteScriptReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Uses its own file request type for &lt;Request&gt;, while the matching response envelope
        /// reuses the RemoteScript return-code and response types.
        /// </summary>
        public class RemoteScriptFile_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptFileRequest Request = new DRAVEVEXRemoteScriptRemoteScriptFileRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Same document shape as RemoteScript_ResponseEnvelope apart from the root name.
        /// Deserialize on either class therefore loads nothing from the other's document, because
        /// the root names differ.
        /// </summary>
        public class RemoteScriptFile_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptFileResult;
            public DRAVEVEXRemoteScriptRemoteScriptResponse Response = new DRAVEVEXRemoteScriptRemoteScriptResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteScriptFileResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteScriptFileResult = ParseEnum<DRAVEVEXRemoteScriptRemoteScriptReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteScriptReturnFile_Request, with the ReturnFile
        /// request type inside &lt;Request&gt;.
        /// </summary>
        public class RemoteScriptReturnFile_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request = new DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Another response that reuses the RemoteScript return-code and response types. Only its
        /// root name, RemoteScriptReturnFile_ResponseEnvelope, tells it apart when GetDocumentType
        /// inspects a file.
        /// </summary>
        public class RemoteScriptReturnFile_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptReturnFileResult;
            public DRAVEVEXRemoteScriptRemoteScriptResponse Response = new DRAVEVEXRemoteScriptRemoteScriptResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteScriptReturnFileResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteScriptReturnFileResult = ParseEnum<DRAVEVEXRemoteScriptRemoteScriptReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// The request type comes from the RemoteScript group, although the root element is
        /// RemoteAssemblyCall_Request.
        /// </summary>
        public class RemoteAssemblyCall_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request = new DRAVEVEXRemoteScriptRemoteAssemblyCallRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response sharing the RemoteScript return-code and response types. It is read and written
        /// through Result and Response exactly like RemoteScript_ResponseEnvelope.
        /// </summary>
        public class RemoteAssemblyCall_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteAssemblyCallResult;
            public DRAVEVEXRemoteScriptRemoteScriptResponse Response = new DRAVEVEXRemoteScriptRemoteScriptResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteAssemblyCallResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteAssemblyCallResult = ParseEnum<DRAVEVEXRemoteScriptRemoteScriptReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteScriptPollReady_Request, with the PollReady
        /// request type inside &lt;Request&gt;.
        /// </summary>
        public class RemoteScriptPollReady_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request = new DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Unlike the RemoteScript, RemoteScriptFile, RemoteScriptReturnFile and RemoteAssemblyCall
        /// responses, this one has dedicated PollReady return-code and response types.
        /// </summary>
        public class RemoteScriptPollReady_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes RemoteScriptPollReadyResult;
            public DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse Response = new DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteScriptPollReadyResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteScriptPollReadyResult = ParseEnum<DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the RemoteScript Complete request type.
        /// </summary>
        public class RemoteScriptComplete_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request = new DRAVEVEXRemoteScriptRemoteScriptCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response; it has no Response field, so its document is the root with a
        /// single &lt;Result&gt; leaf.
        /// </summary>
        public class RemoteScriptComplete_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes RemoteScriptCompleteResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteScriptCompleteResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteScriptCompleteResult = ParseEnum<DRAVEVEXRemoteScriptRemoteScriptCompleteReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named CreateValidationRemote_Request, carrying
        /// Authentication and then Request.
        /// </summary>
        public class CreateValidationRemote_Request : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the
        /// CreateValidationRemote response type.
        /// </summary>
        public class CreateValidationRemote_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes CreateValidationRemoteResult;
            public DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse Response = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CreateValidationRemoteResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    // The Result text must name a member of this envelope's own return-code enum;
                    // the text is not checked against any other enum in this file.
                    this.CreateValidationRemoteResult = ParseEnum<DRAVEVEXCreateValidationRemoteCreateValidationRemoteReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named CreateValidationRemotePollReady_Request, with the
        /// PollReady request type inside &lt;Request&gt;.
        /// </summary>
        public class CreateValidationRemotePollReady_Request : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request = new DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Pairs the PollReady return code with a &lt;Response&gt; container of the PollReady
        /// response type.
        /// </summary>
        public class CreateValidationRemotePollReady_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReadyResult;
            public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse Response = new DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CreateValidationRemotePollReadyResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CreateValidationRemotePollReadyResult = ParseEnum<DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the CreateValidationRemote Complete request
        /// type.
        /// </summary>
        public class CreateValidationRemoteComplete_Request : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request = new DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response. Its single leaf is read with ParseEnum, so an empty &lt;Result
        /// /&gt; throws instead of leaving the field unchanged.
        /// </summary>
        public class CreateValidationRemoteComplete_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes CreateValidationRemoteCompleteResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CreateValidationRemoteCompleteResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CreateValidationRemoteCompleteResult = ParseEnum<DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named PutFileBulk_Request. A byte array in the request
        /// object is written as Base64 text and decoded again with Convert.FromBase64String when
        /// read.
        /// </summary>
        public class PutFileBulk_Request : EnvelopeBase
        {
            public DRAVEVEXPutFileBulkPutFileBulkRequest Request = new DRAVEVEXPutFileBulkPutFileBulkRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response for PutFileBulk; a document carrying a &lt;Response&gt; element
        /// would have it ignored.
        /// </summary>
        public class PutFileBulk_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXPutFileBulkPutFileBulkReturnCodes PutFileBulkResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(PutFileBulkResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.PutFileBulkResult = ParseEnum<DRAVEVEXPutFileBulkPutFileBulkReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named CollectedDataStart_Request, with the Start request
        /// type inside &lt;Request&gt;.
        /// </summary>
        public class CollectedDataStart_Request : EnvelopeBase
        {
            public DRAVEVEXCollectedDataCollectedDataStartRequest Request = new DRAVEVEXCollectedDataCollectedDataStartRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the
        /// CollectedData Start response type.
        /// </summary>
        public class CollectedDataStart_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCollectedDataCollectedDataStartReturnCodes CollectedDataStartResult;
            public DRAVEVEXCollectedDataCollectedDataStartResponse Response = new DRAVEVEXCollectedDataCollectedDataStartResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CollectedDataStartResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CollectedDataStartResult = ParseEnum<DRAVEVEXCollectedDataCollectedDataStartReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the CollectedData Complete request type.
        /// </summary>
        public class CollectedDataComplete_Request : EnvelopeBase
        {
            public DRAVEVEXCollectedDataCollectedDataCompleteRequest Request = new DRAVEVEXCollectedDataCollectedDataCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response. Serializing an instance with an unset result writes the enum's
        /// zero value.
        /// </summary>
        public class CollectedDataComplete_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes CollectedDataCompleteResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CollectedDataCompleteResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CollectedDataCompleteResult = ParseEnum<DRAVEVEXCollectedDataCollectedDataCompleteReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named CollectedDataProcessPollReady_Request.
        /// </summary>
        public class CollectedDataProcessPollReady_Request : EnvelopeBase
        {
            public DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request = new DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response, unlike the PollReady responses elsewhere here, which all carry a
        /// Response container.
        /// </summary>
        public class CollectedDataProcessPollReady_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes CollectedDataProcessPollReadyResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CollectedDataProcessPollReadyResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CollectedDataProcessPollReadyResult = ParseEnum<DRAVEVEXCollectedDataCollectedDataProcessPollReadyReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named CreateValidationRemoteBulk_Request, using the Bulk
        /// request type inside &lt;Request&gt;.
        /// </summary>
        public class CreateValidationRemoteBulk_Request : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the Bulk
        /// response type.
        /// </summary>
        public class CreateValidationRemoteBulk_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes CreateValidationRemoteBulkResult;
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse Response = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CreateValidationRemoteBulkResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CreateValidationRemoteBulkResult = ParseEnum<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the Bulk PollReady request type.
        /// </summary>
        public class CreateValidationRemoteBulkPollReady_Request : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Pairs the Bulk PollReady return code in &lt;Result&gt; with a &lt;Response&gt; container
        /// of the Bulk PollReady response type.
        /// </summary>
        public class CreateValidationRemoteBulkPollReady_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReadyResult;
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse Response = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CreateValidationRemoteBulkPollReadyResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CreateValidationRemoteBulkPollReadyResult = ParseEnum<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the Bulk Complete request type.
        /// </summary>
        public class CreateValidationRemoteBulkComplete_Request : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request = new DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response under a root named
        /// CreateValidationRemoteBulkComplete_ResponseEnvelope.
        /// </summary>
        public class CreateValidationRemoteBulkComplete_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes CreateValidationRemoteBulkCompleteResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(CreateValidationRemoteBulkCompleteResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.CreateValidationRemoteBulkCompleteResult = ParseEnum<DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteGetITBVersion_Request, carrying Authentication
        /// and then Request.
        /// </summary>
        public class RemoteGetITBVersion_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request = new DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the
        /// RemoteGetITBVersion response type.
        /// </summary>
        public class RemoteGetITBVersion_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes RemoteGetITBVersionResult;
            public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse Response = new DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteGetITBVersionResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteGetITBVersionResult = ParseEnum<DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteGetOmniServerVersion_Request.
        /// </summary>
        public class RemoteGetOmniServerVersion_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request = new DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the
        /// RemoteGetOmniServerVersion response type.
        /// </summary>
        public class RemoteGetOmniServerVersion_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersionResult;
            public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse Response = new DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteGetOmniServerVersionResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteGetOmniServerVersionResult = ParseEnum<DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteSetClock_Request. Any property of its request
        /// type that is not an int, bool, string, byte[] or array, such as a date, is written as
        /// text but not read back.
        /// </summary>
        public class RemoteSetClock_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteSetClockRemoteSetClockRequest Request = new DRAVEVEXRemoteSetClockRemoteSetClockRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the
        /// RemoteSetClock response type.
        /// </summary>
        public class RemoteSetClock_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes RemoteSetClockResult;
            public DRAVEVEXRemoteSetClockRemoteSetClockResponse Response = new DRAVEVEXRemoteSetClockRemoteSetClockResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteSetClockResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteSetClockResult = ParseEnum<DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named RemoteSQL_Request. Its string properties are escaped
        /// by the writer and unescaped by the reader, so characters such as &lt; and &amp; survive
        /// a round trip.
        /// </summary>
        public class RemoteSQL_Request : EnvelopeBase
        {
            public DRAVEVEXRemoteSQLRemoteSQLRequest Request = new DRAVEVEXRemoteSQLRemoteSQLRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            /// <summary>
            /// Trace for &lt;RemoteSQL_Request&gt; holding &lt;Authentication&gt; and
            /// &lt;Request&gt;. Deserialize gets "Authentication" and calls this method with the
            /// reader on that container's first child. ReadObjectProperties then fills
            /// Authentication and consumes &lt;/Authentication&gt;. The next ReadValue returns
            /// "Request", which is handled the same way. Finally, &lt;/RemoteSQL_Request&gt; yields
            /// an empty name, and the loop ends.
            /// </summary>
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the RemoteSQL
        /// response type. Array properties of that type come back as new arrays sized to the items
        /// read.
        /// </summary>
        public class RemoteSQL_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXRemoteSQLRemoteSQLReturnCodes RemoteSQLResult;
            public DRAVEVEXRemoteSQLRemoteSQLResponse Response = new DRAVEVEXRemoteSQLRemoteSQLResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(RemoteSQLResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.RemoteSQLResult = ParseEnum<DRAVEVEXRemoteSQLRemoteSQLReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named UpdateClient_Request, carrying Authentication and
        /// then Request.
        /// </summary>
        public class UpdateClient_Request : EnvelopeBase
        {
            public DRAVEVEXUpdateClientUpdateClientRequest Request = new DRAVEVEXUpdateClientUpdateClientRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the UpdateClient
        /// response type.
        /// </summary>
        public class UpdateClient_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXUpdateClientUpdateClientReturnCodes UpdateClientResult;
            public DRAVEVEXUpdateClientUpdateClientResponse Response = new DRAVEVEXUpdateClientUpdateClientResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(UpdateClientResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.UpdateClientResult = ParseEnum<DRAVEVEXUpdateClientUpdateClientReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the UpdateClient Complete request type.
        /// </summary>
        public class UpdateClientComplete_Request : EnvelopeBase
        {
            public DRAVEVEXUpdateClientUpdateClientCompleteRequest Request = new DRAVEVEXUpdateClientUpdateClientCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Among the Complete responses in this file, only this one also carries a Response
        /// container next to its Result.
        /// </summary>
        public class UpdateClientComplete_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes UpdateClientCompleteResult;
            public DRAVEVEXUpdateClientUpdateClientCompleteResponse Response = new DRAVEVEXUpdateClientUpdateClientCompleteResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(UpdateClientCompleteResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.UpdateClientCompleteResult = ParseEnum<DRAVEVEXUpdateClientUpdateClientCompleteReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Its request, return-code and response types come from the ITSN group rather than
        /// DRAVEVEX, but the envelope layout and element names are the same.
        /// </summary>
        public class GPSTrackingStart_Request : EnvelopeBase
        {
            public ITSNGPSTrackingGPSTrackingStartRequest Request = new ITSNGPSTrackingGPSTrackingStartRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the ITSN
        /// GPSTracking Start response type.
        /// </summary>
        public class GPSTrackingStart_ResponseEnvelope : EnvelopeBase
        {
            public ITSNGPSTrackingGPSTrackingStartReturnCodes GPSTrackingStartResult;
            public ITSNGPSTrackingGPSTrackingStartResponse Response = new ITSNGPSTrackingGPSTrackingStartResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(GPSTrackingStartResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.GPSTrackingStartResult = ParseEnum<ITSNGPSTrackingGPSTrackingStartReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }

        /// <summary>
        /// Request envelope whose &lt;Request&gt; holds the ITSN GPSTracking Complete request type.
        /// </summary>
        public class GPSTrackingComplete_Request : EnvelopeBase
        {
            public ITSNGPSTrackingGPSTrackingCompleteRequest Request = new ITSNGPSTrackingGPSTrackingCompleteRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Result-only response using the ITSN GPSTracking Complete return codes.
        /// </summary>
        public class GPSTrackingComplete_ResponseEnvelope : EnvelopeBase
        {
            public ITSNGPSTrackingGPSTrackingCompleteReturnCodes GPSTrackingCompleteResult;
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(GPSTrackingCompleteResult, "Result");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.GPSTrackingCompleteResult = ParseEnum<ITSNGPSTrackingGPSTrackingCompleteReturnCodes>(strValue);
                }
            }
        }

        /// <summary>
        /// Request envelope under a root named OmniServerStatus_Request, carrying Authentication
        /// and then Request.
        /// </summary>
        public class OmniServerStatus_Request : EnvelopeBase
        {
            public DRAVEVEXOmniServerStatusOmniServerStatusRequest Request = new DRAVEVEXOmniServerStatusOmniServerStatusRequest();
            public DeviceAuthentication Authentication = new DeviceAuthentication();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(Authentication, "Authentication");
                WriteObjectAndProperties(Request, "Request");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Authentication")
                {
                    this.ReadObjectProperties(Authentication);
                }
                else if (strPropertyName == "Request")
                {
                    this.ReadObjectProperties(Request);
                }
            }
        }

        /// <summary>
        /// Response with a &lt;Result&gt; leaf and a &lt;Response&gt; container of the
        /// OmniServerStatus response type. Like every envelope here, it loads only from a document
        /// whose root carries its own class name.
        /// </summary>
        public class OmniServerStatus_ResponseEnvelope : EnvelopeBase
        {
            public DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes OmniServerStatusResult;
            public DRAVEVEXOmniServerStatusOmniServerStatusResponse Response = new DRAVEVEXOmniServerStatusOmniServerStatusResponse();
            public override void SerializeProperties()
            {
                WriteObjectAndProperties(OmniServerStatusResult, "Result");
                WriteObjectAndProperties(Response, "Response");
            }
            public override void DeserializeProperties(string strPropertyName, string strValue)
            {
                if (strPropertyName == "Result")
                {
                    this.OmniServerStatusResult = ParseEnum<DRAVEVEXOmniServerStatusOmniServerStatusReturnCodes>(strValue);
                }
                else if (strPropertyName == "Response")
                {
                    this.ReadObjectProperties(Response);
                }
            }
        }
    }
}
