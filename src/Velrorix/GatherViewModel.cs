using Velrorix.Mapping.ViewModel;

namespace Velrorix
{
    /// <summary>
    /// View model behind GatherWindow.
    /// </summary>
    public class GatherViewModel : ViewModelBase
    {
    }
}
