namespace Cylaza.Mediware.CAS.Core
{
    public class SettingsBLL
    {
    }
}
