using MvvmCross.Core.ViewModels;

namespace ElraLin
{
    /// <summary>
    /// The MvvmCross application; it starts on MainViewModel, which picks the first screen.
    /// </summary>
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            RegisterNavigationServiceAppStart<MainViewModel>();
        }
    }
}
