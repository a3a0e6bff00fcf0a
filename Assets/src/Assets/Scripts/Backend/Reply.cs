namespace Assets.Scripts.Backend
{
    /// <summary>
    /// The outcome of a Command: its success or failure operation runs by the reply's reason.
    /// </summary>
    public abstract class Reply
    {
        protected Reply(Command owner, ReplyReason reason)
        {
            Reason = reason;
        }

        public ReplyReason Reason { get; private set; }

        public abstract void PerformSuccessOperation();

        public abstract void PerformFailureOperation();

        public void Perform()
        {
            if (Reason == ReplyReason.ResultSuccess)
            {
                PerformSuccessOperation();
            }
            else
            {
                PerformFailureOperation();
            }
        }
    }
}
