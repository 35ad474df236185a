namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// 双缓冲的 Panel
    /// </summary>
    public class DoubleBufferedPanel : CustPanel
    {
    }
}
