using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// 转换状态
    /// </summary>
    public enum ConvertStates
    {
        //DefaultL-默认，AllowConvert-允许转换，Converting-正在转换，Forbidden-禁止转换，Success-成功
        DEFAULT, ALLOWCONVERT, CONVERTING, FORBIDDEN, SUCCESS, FAILED
    }
}
