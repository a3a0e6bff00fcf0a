using System;
using System.IO;
using caravan.protobuf.messages;

namespace Assets.Scripts.Backend
{
    /// <summary>
    /// A request to the backend. It builds the GenericMessage that carries it, and turns the
    /// server's answer into a Reply that it performs.
    /// </summary>
    public abstract class Command
    {
        private static readonly BackendSerializer Serializer = new BackendSerializer();

        public Reply Reply { get; protected set; }

        public abstract GenericMessage CreateBackendGenericMessage();

        protected abstract Type GetReplyClassType();

        protected abstract MessageTypes GetResponseMessageType();

        public abstract void FailedAndNoReply(bool isThereAChanceServerRecievedTheRequest);

        protected abstract void BuildReply(object genericMessage, ResultCodes resultCode);

        protected GenericMessage CreateGenericMessage(MessageTypes type)
        {
            return new GenericMessage { type = type };
        }

        protected void SerializeCommandIntoGenericMessage(object message, GenericMessage genericMessage)
        {
            var stream = new MemoryStream();
            Serializer.Serialize(stream, message);
            genericMessage.message = stream.ToArray();
        }

        /// <summary>
        /// Decodes the server's answer into the reply's message type, builds the reply and performs
        /// it. No answer, or one of another type, counts as no reply to this request.
        /// </summary>
        public void ProcessResponse(GenericMessage response)
        {
            if (response == null || response.type != GetResponseMessageType())
            {
                FailedAndNoReply(true);
                return;
            }

            var message = Serializer.Deserialize(new MemoryStream(response.message ?? new byte[0]), null, GetReplyClassType());
            BuildReply(message, response.result);
            Reply.Perform();
        }
    }
}
