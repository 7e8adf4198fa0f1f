/*
 * Wraps a fault message string in a CommunicationException, stored at construction and readable
 * only through FaultMessage.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Microsoft.Tools.ServiceModel
{
    public class CFFaultException : CommunicationException
    {
        private string _faultMessage;
        /// <summary>
        /// No base(...) call is made, so the inherited Message does not contain this fault text.
        /// </summary>
        public CFFaultException(string faultMessage)
        {
            this._faultMessage = faultMessage;
        }
        public string FaultMessage
        {
            get { return this._faultMessage; }
        }
    }
}
