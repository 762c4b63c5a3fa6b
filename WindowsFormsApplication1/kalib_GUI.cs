namespace WindowsFormsApplication1
{
    /// <summary>
    /// "Kalib Mode": the live measurement window with its raw and calibrated modes, calibration
    /// factor and action-function tables.
    /// </summary>
    public class kalib_GUI : scope_Spektrum_GUI
    {
    }
}
