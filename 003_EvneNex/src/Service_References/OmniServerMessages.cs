// The message wrappers of the OMNI server's operations that OmniServerClient sends and receives (request: the
// operation's element with Authentication and Request; response: <Operation>Result and Response), in the form of
// the generated wrappers in ServiceResponses.cs and 021's DRAVEVEXService/Reference.cs, for the operations that
// have none there.
using System.Xml.Serialization;
using OmniSvr;

namespace Service_References
{
    /// <summary>
    /// XmlSerializer takes the body element from XmlRoot, so this class serializes as an
    /// OmniLoadProgram element in the tempuri.org namespace, with Authentication and then Request
    /// as children. CFClientBase's body writer builds its serializer from the object's runtime
    /// type. This attribute, not the class name, therefore decides what the server receives:
    /// renaming the class changes nothing on the wire, but changing ElementName or Namespace does.
    /// </summary>
    [XmlRoot(ElementName = "OmniLoadProgram", Namespace = "http://tempuri.org/")]
    public class OmniLoadProgramRequest
    {
        /// <summary>
        /// IsNullable = true makes a null Authentication go out as an empty element marked xsi:nil
        /// instead of being left out, so the element is present in every request. No ElementName is
        /// set, so the field name becomes the element name.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        /// <summary>
        /// Order = 1 puts Request after Authentication. Once any member of a class sets Order,
        /// XmlSerializer requires an Order on every element member of that class. A field added
        /// here without one makes building the serializer throw.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request;
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the type. The class
        /// declares a two-argument constructor, so the compiler adds no default one, and this empty
        /// one must stay.
        /// </summary>
        public OmniLoadProgramRequest() { }
        /// <summary>
        /// The parameters share the fields' names, so this. is what makes the assignments reach the
        /// fields rather than assigning each parameter to itself.
        /// </summary>
        public OmniLoadProgramRequest(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// On the reply side, CFClientBase.Invoke deserializes the body with a serializer for the
    /// response type. The first body element must match this root name and namespace, or
    /// Deserialize throws InvalidOperationException before any field is read.
    /// </summary>
    [XmlRoot(ElementName = "OmniLoadProgramResponse", Namespace = "http://tempuri.org/")]
    public class OmniLoadProgramResponse
    {
        /// <summary>
        /// The result element has no IsNullable, so no nil marker is written or expected for it. If
        /// a reply lacks the element, the field keeps its default value. The element name is the
        /// field name, OmniLoadProgramResult.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXOmniLoadProgramOmniLoadProgramReturnCodes OmniLoadProgramResult;
        /// <summary>
        /// A nil or absent Response element leaves this field null, so the result code may arrive
        /// without a payload.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXOmniLoadProgramOmniLoadProgramResponse Response;
    }

    /// <summary>
    /// This has the same Authentication-then-Request shape as OmniLoadProgramRequest. Only the root
    /// name and the Request type differ, so the two serialize to different body elements with the
    /// same child names.
    /// </summary>
    [XmlRoot(ElementName = "OmniLoadProgramPollReady", Namespace = "http://tempuri.org/")]
    public class OmniLoadProgramPollReadyRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        /// <summary>
        /// The Request type differs for each operation, and XmlSerializer writes that field with
        /// the members of the declared type.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request;
        public OmniLoadProgramPollReadyRequest() { }
        public OmniLoadProgramPollReadyRequest(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The response wrappers declare no constructor, so the compiler's implicit public
    /// parameterless one is the one XmlSerializer uses when it fills them from a reply.
    /// </summary>
    [XmlRoot(ElementName = "OmniLoadProgramPollReadyResponse", Namespace = "http://tempuri.org/")]
    public class OmniLoadProgramPollReadyResponse
    {
        /// <summary>
        /// The serializer finds this element by the field name. Renaming
        /// OmniLoadProgramPollReadyResult would make the reply's element count as unknown, which
        /// XmlSerializer skips, and the field would silently keep its default.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyReturnCodes OmniLoadProgramPollReadyResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXOmniLoadProgramOmniLoadProgramPollReadyResponse Response;
    }

    /// <summary>
    /// This is the request for the Complete step. Its root name differs from the first two
    /// OmniLoadProgram wrappers only by the suffix.
    /// </summary>
    [XmlRoot(ElementName = "OmniLoadProgramComplete", Namespace = "http://tempuri.org/")]
    public class OmniLoadProgramCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request;
        public OmniLoadProgramCompleteRequest() { }
        public OmniLoadProgramCompleteRequest(DeviceAuthentication Authentication, DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "OmniLoadProgramCompleteResponse", Namespace = "http://tempuri.org/")]
    public class OmniLoadProgramCompleteResponse
    {
        /// <summary>
        /// OmniLoadProgramCompleteResponse carries only the return code. Any other element in the
        /// reply body is skipped as unknown instead of causing an error.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXOmniLoadProgramOmniLoadProgramCompleteReturnCodes OmniLoadProgramCompleteResult;
    }

    /// <summary>
    /// GetProgramListRequest has Authentication as its only child, so its body holds just that
    /// element.
    /// </summary>
    [XmlRoot(ElementName = "GetProgramList", Namespace = "http://tempuri.org/")]
    public class GetProgramListRequest
    {
        /// <summary>
        /// Order = 0 is still needed on the only member, for the same rule as the other wrappers. A
        /// null Authentication is still sent as a nil child, not as an empty body element.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        public GetProgramListRequest() { }
        /// <summary>
        /// Only the one-argument constructor exists besides the parameterless one, because the
        /// request has no Request part.
        /// </summary>
        public GetProgramListRequest(DeviceAuthentication Authentication) { this.Authentication = Authentication; }
    }

    /// <summary>
    /// The GetFileBulk request follows the two-part pattern. Its Request type carries the
    /// operation's own parameters, and Authentication is a separate first child.
    /// </summary>
    [XmlRoot(ElementName = "GetFileBulk", Namespace = "http://tempuri.org/")]
    public class GetFileBulkRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        /// <summary>
        /// Namespace is set on each element, so the children are written in the same namespace as
        /// the root and match the wrapper element the server reads.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXGetFileBulkGetFileBulkRequest Request;
        public GetFileBulkRequest() { }
        public GetFileBulkRequest(DeviceAuthentication Authentication, DRAVEVEXGetFileBulkGetFileBulkRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The response root name is the operation name plus Response. A reply with another root is
    /// rejected by Deserialize.
    /// </summary>
    [XmlRoot(ElementName = "GetFileBulkResponse", Namespace = "http://tempuri.org/")]
    public class GetFileBulkResponse
    {
        /// <summary>
        /// Whatever the serializer can read from this element becomes GetFileBulkResult. The
        /// payload in Response should only be trusted together with the code the caller checks.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXGetFileBulkGetFileBulkReturnCodes GetFileBulkResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXGetFileBulkGetFileBulkResponse Response;
    }

    /// <summary>
    /// RemoteScript, RemoteScriptFile and RemoteScriptReturnFile are separate operations with
    /// separate root elements and separate Request types.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScript", Namespace = "http://tempuri.org/")]
    public class RemoteScriptRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptRequest Request;
        public RemoteScriptRequest() { }
        public RemoteScriptRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The RemoteScriptFile request differs from RemoteScriptRequest only in its root name and its
    /// Request type.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScriptFile", Namespace = "http://tempuri.org/")]
    public class RemoteScriptFileRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptFileRequest Request;
        public RemoteScriptFileRequest() { }
        public RemoteScriptFileRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptFileRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// RemoteScriptFileResponse, RemoteScriptReturnFileResponse and RemoteAssemblyCallResponse
    /// share one return-code type and one payload type. Only the result element name differs, so a
    /// reply must be read with the wrapper of the operation that was called.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScriptFileResponse", Namespace = "http://tempuri.org/")]
    public class RemoteScriptFileResponse
    {
        /// <summary>
        /// The element is named RemoteScriptFileResult. A reply to another RemoteScript operation
        /// would carry a differently named result, which this field would not pick up.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptFileResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptResponse Response;
    }

    /// <summary>
    /// This sends the RemoteScriptReturnFile operation. Its reply wrapper reuses the RemoteScript
    /// payload types.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScriptReturnFile", Namespace = "http://tempuri.org/")]
    public class RemoteScriptReturnFileRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request;
        public RemoteScriptReturnFileRequest() { }
        public RemoteScriptReturnFileRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptReturnFileRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "RemoteScriptReturnFileResponse", Namespace = "http://tempuri.org/")]
    public class RemoteScriptReturnFileResponse
    {
        /// <summary>
        /// The field type matches RemoteScriptFileResult and RemoteAssemblyCallResult, but the
        /// element name RemoteScriptReturnFileResult is what binds it.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteScriptReturnFileResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptResponse Response;
    }

    /// <summary>
    /// RemoteAssemblyCall uses a Request type from the RemoteScript group, and its reply shares
    /// that group's payload types.
    /// </summary>
    [XmlRoot(ElementName = "RemoteAssemblyCall", Namespace = "http://tempuri.org/")]
    public class RemoteAssemblyCallRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request;
        public RemoteAssemblyCallRequest() { }
        public RemoteAssemblyCallRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteAssemblyCallRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "RemoteAssemblyCallResponse", Namespace = "http://tempuri.org/")]
    public class RemoteAssemblyCallResponse
    {
        /// <summary>
        /// This is the third result field of the shared RemoteScript return-code type; only its
        /// element name is specific to RemoteAssemblyCall.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteScriptRemoteScriptReturnCodes RemoteAssemblyCallResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptResponse Response;
    }

    /// <summary>
    /// The PollReady request of the RemoteScript group follows the same two-child shape as the
    /// other PollReady wrappers.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScriptPollReady", Namespace = "http://tempuri.org/")]
    public class RemoteScriptPollReadyRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request;
        public RemoteScriptPollReadyRequest() { }
        public RemoteScriptPollReadyRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptPollReadyRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// Unlike the shared RemoteScript response, the PollReady reply has its own return-code and
    /// payload types.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScriptPollReadyResponse", Namespace = "http://tempuri.org/")]
    public class RemoteScriptPollReadyResponse
    {
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteScriptRemoteScriptPollReadyReturnCodes RemoteScriptPollReadyResult;
        /// <summary>
        /// Response stays null when the reply marks it nil or leaves it out.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptPollReadyResponse Response;
    }

    /// <summary>
    /// This is the Complete request of the RemoteScript group, with Authentication at Order 0 and
    /// Request at Order 1.
    /// </summary>
    [XmlRoot(ElementName = "RemoteScriptComplete", Namespace = "http://tempuri.org/")]
    public class RemoteScriptCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request;
        public RemoteScriptCompleteRequest() { }
        public RemoteScriptCompleteRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteScriptRemoteScriptCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// CreateValidationRemote opens a group of request, PollReady and Complete wrappers. Each has
    /// its own root element and Request type.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemote", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemoteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request;
        public CreateValidationRemoteRequest() { }
        public CreateValidationRemoteRequest(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The PollReady request for CreateValidationRemote is answered by the response wrapper below.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemotePollReady", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemotePollReadyRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request;
        public CreateValidationRemotePollReadyRequest() { }
        public CreateValidationRemotePollReadyRequest(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The root name must be CreateValidationRemotePollReadyResponse for Deserialize to accept the
    /// reply body.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemotePollReadyResponse", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemotePollReadyResponse
    {
        /// <summary>
        /// The element name is the field name, CreateValidationRemotePollReadyResult, so it must
        /// stay exactly in step with the server's reply.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyReturnCodes CreateValidationRemotePollReadyResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteCreateValidationRemotePollReadyResponse Response;
    }

    /// <summary>
    /// This is the Complete request of the CreateValidationRemote group.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemoteComplete", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemoteCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request;
        public CreateValidationRemoteCompleteRequest() { }
        public CreateValidationRemoteCompleteRequest(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteCreateValidationRemoteCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The PutFileBulk request puts its parameters in a Request element after Authentication.
    /// </summary>
    [XmlRoot(ElementName = "PutFileBulk", Namespace = "http://tempuri.org/")]
    public class PutFileBulkRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXPutFileBulkPutFileBulkRequest Request;
        public PutFileBulkRequest() { }
        public PutFileBulkRequest(DeviceAuthentication Authentication, DRAVEVEXPutFileBulkPutFileBulkRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// CollectedDataStart, CollectedDataComplete and CollectedDataProcessPollReady each use a
    /// Request type from the CollectedData group under their own root name.
    /// </summary>
    [XmlRoot(ElementName = "CollectedDataStart", Namespace = "http://tempuri.org/")]
    public class CollectedDataStartRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCollectedDataCollectedDataStartRequest Request;
        public CollectedDataStartRequest() { }
        public CollectedDataStartRequest(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataStartRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// This is the Complete request of the CollectedData group, with the same child order as the
    /// Start request.
    /// </summary>
    [XmlRoot(ElementName = "CollectedDataComplete", Namespace = "http://tempuri.org/")]
    public class CollectedDataCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCollectedDataCollectedDataCompleteRequest Request;
        public CollectedDataCompleteRequest() { }
        public CollectedDataCompleteRequest(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The CollectedData polling request has ProcessPollReady as its root name, not PollReady.
    /// </summary>
    [XmlRoot(ElementName = "CollectedDataProcessPollReady", Namespace = "http://tempuri.org/")]
    public class CollectedDataProcessPollReadyRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request;
        public CollectedDataProcessPollReadyRequest() { }
        public CollectedDataProcessPollReadyRequest(DeviceAuthentication Authentication, DRAVEVEXCollectedDataCollectedDataProcessPollReadyRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// CreateValidationRemoteBulk is a separate operation from CreateValidationRemote, with its own
    /// root names and its own Request, return-code and payload types.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemoteBulk", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemoteBulkRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request;
        public CreateValidationRemoteBulkRequest() { }
        public CreateValidationRemoteBulkRequest(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// This is the polling request of the Bulk group, answered by the response wrapper below.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemoteBulkPollReady", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemoteBulkPollReadyRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request;
        public CreateValidationRemoteBulkPollReadyRequest() { }
        public CreateValidationRemoteBulkPollReadyRequest(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The reply root is matched by name and namespace, so a non-Bulk PollReady reply would not
    /// deserialize into this class.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemoteBulkPollReadyResponse", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemoteBulkPollReadyResponse
    {
        /// <summary>
        /// With no IsNullable, the result element is read like the other result fields, and the
        /// field keeps its default if the element is missing.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyReturnCodes CreateValidationRemoteBulkPollReadyResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkPollReadyResponse Response;
    }

    /// <summary>
    /// This is the Complete request of the Bulk group.
    /// </summary>
    [XmlRoot(ElementName = "CreateValidationRemoteBulkComplete", Namespace = "http://tempuri.org/")]
    public class CreateValidationRemoteBulkCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request;
        public CreateValidationRemoteBulkCompleteRequest() { }
        public CreateValidationRemoteBulkCompleteRequest(DeviceAuthentication Authentication, DRAVEVEXCreateValidationRemoteBulkCreateValidationRemoteBulkCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// RemoteGetITBVersion sends its Request part even if it carries no values. A null Request goes
    /// out as a nil element.
    /// </summary>
    [XmlRoot(ElementName = "RemoteGetITBVersion", Namespace = "http://tempuri.org/")]
    public class RemoteGetITBVersionRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request;
        public RemoteGetITBVersionRequest() { }
        public RemoteGetITBVersionRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The version reply carries its return code first and the payload second, in the order set by
    /// Order.
    /// </summary>
    [XmlRoot(ElementName = "RemoteGetITBVersionResponse", Namespace = "http://tempuri.org/")]
    public class RemoteGetITBVersionResponse
    {
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionReturnCodes RemoteGetITBVersionResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteGetITBVersionRemoteGetITBVersionResponse Response;
    }

    /// <summary>
    /// This is the RemoteGetOmniServerVersion request, in the same two-part shape as the
    /// RemoteGetITBVersion request.
    /// </summary>
    [XmlRoot(ElementName = "RemoteGetOmniServerVersion", Namespace = "http://tempuri.org/")]
    public class RemoteGetOmniServerVersionRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request;
        public RemoteGetOmniServerVersionRequest() { }
        public RemoteGetOmniServerVersionRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "RemoteGetOmniServerVersionResponse", Namespace = "http://tempuri.org/")]
    public class RemoteGetOmniServerVersionResponse
    {
        /// <summary>
        /// The result element is RemoteGetOmniServerVersionResult, the operation name plus Result.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionReturnCodes RemoteGetOmniServerVersionResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteGetOmniServerVersionRemoteGetOmniServerVersionResponse Response;
    }

    /// <summary>
    /// The RemoteSetClock request carries its clock values inside its Request type, not as direct
    /// children of the root.
    /// </summary>
    [XmlRoot(ElementName = "RemoteSetClock", Namespace = "http://tempuri.org/")]
    public class RemoteSetClockRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteSetClockRemoteSetClockRequest Request;
        public RemoteSetClockRequest() { }
        public RemoteSetClockRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteSetClockRemoteSetClockRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "RemoteSetClockResponse", Namespace = "http://tempuri.org/")]
    public class RemoteSetClockResponse
    {
        /// <summary>
        /// This is the reply code for RemoteSetClock, next to a Response payload that may be null.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXRemoteSetClockRemoteSetClockReturnCodes RemoteSetClockResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteSetClockRemoteSetClockResponse Response;
    }

    /// <summary>
    /// The RemoteSQL request places its Request after Authentication, like the other wrappers.
    /// </summary>
    [XmlRoot(ElementName = "RemoteSQL", Namespace = "http://tempuri.org/")]
    public class RemoteSQLRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXRemoteSQLRemoteSQLRequest Request;
        public RemoteSQLRequest() { }
        public RemoteSQLRequest(DeviceAuthentication Authentication, DRAVEVEXRemoteSQLRemoteSQLRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The UpdateClient request is answered by UpdateClientResponse and followed by a separate
    /// UpdateClientComplete request.
    /// </summary>
    [XmlRoot(ElementName = "UpdateClient", Namespace = "http://tempuri.org/")]
    public class UpdateClientRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXUpdateClientUpdateClientRequest Request;
        public UpdateClientRequest() { }
        public UpdateClientRequest(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "UpdateClientResponse", Namespace = "http://tempuri.org/")]
    public class UpdateClientResponse
    {
        /// <summary>
        /// The element name UpdateClientResult binds the reply's code to this field.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public DRAVEVEXUpdateClientUpdateClientReturnCodes UpdateClientResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXUpdateClientUpdateClientResponse Response;
    }

    /// <summary>
    /// This is the Complete request of the UpdateClient group, with its own Request type.
    /// </summary>
    [XmlRoot(ElementName = "UpdateClientComplete", Namespace = "http://tempuri.org/")]
    public class UpdateClientCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXUpdateClientUpdateClientCompleteRequest Request;
        public UpdateClientCompleteRequest() { }
        public UpdateClientCompleteRequest(DeviceAuthentication Authentication, DRAVEVEXUpdateClientUpdateClientCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The GPSTracking wrappers take their Request and response types from the ITSN-prefixed group
    /// instead of the DRAVEVEX one. They still use the same tempuri.org element namespace and the
    /// same Authentication-first layout.
    /// </summary>
    [XmlRoot(ElementName = "GPSTrackingStart", Namespace = "http://tempuri.org/")]
    public class GPSTrackingStartRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public ITSNGPSTrackingGPSTrackingStartRequest Request;
        public GPSTrackingStartRequest() { }
        public GPSTrackingStartRequest(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingStartRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    [XmlRoot(ElementName = "GPSTrackingStartResponse", Namespace = "http://tempuri.org/")]
    public class GPSTrackingStartResponse
    {
        /// <summary>
        /// GPSTrackingStartResult is read from the element of that name, and the payload follows at
        /// Order 1.
        /// </summary>
        [XmlElement(Namespace = "http://tempuri.org/", Order = 0)] public ITSNGPSTrackingGPSTrackingStartReturnCodes GPSTrackingStartResult;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public ITSNGPSTrackingGPSTrackingStartResponse Response;
    }

    /// <summary>
    /// This is the Complete request of the GPSTracking group.
    /// </summary>
    [XmlRoot(ElementName = "GPSTrackingComplete", Namespace = "http://tempuri.org/")]
    public class GPSTrackingCompleteRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public ITSNGPSTrackingGPSTrackingCompleteRequest Request;
        public GPSTrackingCompleteRequest() { }
        public GPSTrackingCompleteRequest(DeviceAuthentication Authentication, ITSNGPSTrackingGPSTrackingCompleteRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }

    /// <summary>
    /// The OmniServerStatus request is sent with Authentication and a Request of its own status
    /// type, in that order.
    /// </summary>
    [XmlRoot(ElementName = "OmniServerStatus", Namespace = "http://tempuri.org/")]
    public class OmniServerStatusRequest
    {
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 0)] public DeviceAuthentication Authentication;
        /// <summary>
        /// IsNullable = true here, as on every Request field, writes a null Request as a nil
        /// element instead of dropping it from the body.
        /// </summary>
        [XmlElement(IsNullable = true, Namespace = "http://tempuri.org/", Order = 1)] public DRAVEVEXOmniServerStatusOmniServerStatusRequest Request;
        public OmniServerStatusRequest() { }
        public OmniServerStatusRequest(DeviceAuthentication Authentication, DRAVEVEXOmniServerStatusOmniServerStatusRequest Request) { this.Authentication = Authentication; this.Request = Request; }
    }
}
