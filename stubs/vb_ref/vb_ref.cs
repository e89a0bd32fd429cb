// Stands in for vb_ref.dll (battery status helper on the device): the battery level as text,
// read from this machine as SystemNet reads it.
namespace vb_ref
{
    public class vb_ref
    {
        public class BatteryInfo
        {
            public string BatteryLifePercent
            {
                get { return new SystemNet.SystemNet().GetBatteryLifePercent().ToString(); }
            }
        }
    }
}
