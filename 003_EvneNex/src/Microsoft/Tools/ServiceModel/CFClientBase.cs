// Stand-in for CFClientBase<TChannel>, the helper that NetCFSvcUtil (.NET Compact Framework) generates beside a
// proxy. Each operation's wrapper is sent as an XmlSerializer body through the binding's request channel
// (System.ServiceModel), and the reply body is read back into the response wrapper. ClientBase<TChannel> can't
// carry it: the NetCF contract interface has no [ServiceContract].
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Tools.ServiceModel
{
    public class CFClientBase<TChannel> where TChannel : class
    {
        private readonly Binding _binding;
        private readonly EndpointAddress _remoteAddress;
        private IChannelFactory<IRequestChannel> _factory;
        protected BindingParameterCollection Parameters = new BindingParameterCollection();

        public class CFInvokeInfo
        {
            public string Action;
            public bool RequestIsWrapped;
            public string ReplyAction;
            public bool ResponseIsWrapped;
        }

        protected CFClientBase(Binding binding, EndpointAddress remoteAddress)
        {
            _binding = binding;
            _remoteAddress = remoteAddress;
        }

        /// <summary>
        /// The request wrapper is the whole body (every generated operation is wrapped); a fault reply is thrown
        /// as CFFaultException with the fault's reason.
        /// </summary>
        protected TRESPONSE Invoke<TREQUEST, TRESPONSE>(CFInvokeInfo info, TREQUEST request)
        {
            if (_factory == null)
            {
                _factory = _binding.BuildChannelFactory<IRequestChannel>(Parameters);
                _factory.Open();
            }
            IRequestChannel channel = _factory.CreateChannel(_remoteAddress);
            channel.Open();
            try
            {
                Message reply = channel.Request(Message.CreateMessage(_binding.MessageVersion, info.Action, new XmlSerializerBodyWriter(request)));
                if (reply.IsFault)
                    throw new CFFaultException(MessageFault.CreateFault(reply, int.MaxValue).Reason.GetMatchingTranslation().Text);
                using (XmlDictionaryReader reader = reply.GetReaderAtBodyContents())
                    return (TRESPONSE)new XmlSerializer(typeof(TRESPONSE)).Deserialize(reader);
            }
            finally
            {
                channel.Close();
            }
        }

        public static bool IsSecureMessageBinding(Binding binding)
        {
            return binding.CreateBindingElements().Find<SecurityBindingElement>() != null;
        }

        public static void ApplyProtection(string action, ScopedMessagePartSpecification parts, bool protection)
        {
            MessagePartSpecification spec = new MessagePartSpecification(protection);
            if (action == "*")
                parts.AddParts(spec);
            else
                parts.AddParts(spec, action);
        }

        private class XmlSerializerBodyWriter : BodyWriter
        {
            private readonly object _body;

            public XmlSerializerBodyWriter(object body) : base(true)
            {
                _body = body;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                new XmlSerializer(_body.GetType()).Serialize(writer, _body);
            }
        }
    }
}
