using DeviceSDK;

namespace DataCollection
{
    /// <summary>
    /// The PT281's device dialog: a reader with tasks, which FormPT180 already serves.
    /// </summary>
    public class FormPT281 : FormPT180
    {
        public FormPT281(PTDevice ptDevice)
            : base(ptDevice)
        {
        }
    }
}
