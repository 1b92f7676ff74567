using MvvmCross.Core.ViewModels;

namespace ElraLin
{
    /// <summary>
    /// Common base of the app's screen view models.
    /// </summary>
    public class ViewModelBase : MvxViewModel
    {
    }
}
