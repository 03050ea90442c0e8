namespace SPortLib
{
    /// <summary>
    /// The coclass interface: _DSPort with the events of _DSPortEvents_Event. CoClass lets
    /// "new SPortLib.SPort()" create an SPortClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("ADCC3A09-BD4C-4400-904E-37DFFC24EA39")]
    [System.Runtime.InteropServices.CoClass(typeof(SPortLib.SPortClass))]
    public interface SPort : SPortLib._DSPort, SPortLib._DSPortEvents_Event
    {
    }
}
