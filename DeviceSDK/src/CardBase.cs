namespace DeviceSDK.ISO15693
{
    /// <summary>
    /// Base of the card classes: the reader the card is reached through, and the reason of the
    /// last failure.
    /// </summary>
    public class CardBase
    {
        protected Device m_oDevice;
        protected int m_iErrorCode;

        public CardBase(Device oDevice)
        {
            m_oDevice = oDevice;
        }

        public int ErrorCode
        {
            get { return m_iErrorCode; }
        }
    }
}
