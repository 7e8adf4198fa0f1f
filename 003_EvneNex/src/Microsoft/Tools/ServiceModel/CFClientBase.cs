// Stand-in for CFClientBase<TChannel>, the helper that NetCFSvcUtil (.NET Compact Framework) generates beside a
// proxy. Each operation's wrapper is sent as an XmlSerializer body through the binding's request channel
// (System.ServiceModel), and the reply body is read back into the response wrapper. ClientBase<TChannel> can't
// carry it: the NetCF contract interface has no [ServiceContract].
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Threading;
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
            // Mono's HttpWebRequest can post this synchronous call's continuations to the calling thread's
            // synchronization context, which a window's thread, blocked here, never runs: the call runs without one.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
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
                SynchronizationContext.SetSynchronizationContext(context);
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

    /// <summary>
    /// A ClientBase proxy's channel whose calls run, as CFClientBase.Invoke's do, with no synchronization context on
    /// the calling thread: the tools' OmniServerClient and RegisterSoapClient create theirs through Wrap.
    /// </summary>
    public class NoSynchronizationContextChannel<TChannel> : RealProxy, IRemotingTypeInfo
    {
        private readonly TChannel _channel;

        private NoSynchronizationContextChannel(TChannel channel) : base(typeof(TChannel))
        {
            _channel = channel;
        }

        public static TChannel Wrap(TChannel channel)
        {
            return (TChannel)new NoSynchronizationContextChannel<TChannel>(channel).GetTransparentProxy();
        }

        public string TypeName { get; set; }

        // ClientBase also takes the channel as IClientChannel.
        public bool CanCastTo(Type toType, object o)
        {
            return toType.IsInstanceOfType(_channel);
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return new ReturnMessage(call.MethodBase.Invoke(_channel, args), args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
