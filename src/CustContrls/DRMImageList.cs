/*
 * A control holding only a public list of images, empty at construction, for other code to fill
 * and read.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace VideoConVerterApp.CustContrls
{
    class DRMImageList:Control
    {
        public List<Image> ImageList=new List<Image>();

        public DRMImageList():base()
        {
            
        }
    }
}
