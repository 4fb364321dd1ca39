// Shell that compiles; its issue makes it whole.
namespace FGWS
{
    using System.Windows.Forms;

    public class SplashScreenFrm : Form { }
}
