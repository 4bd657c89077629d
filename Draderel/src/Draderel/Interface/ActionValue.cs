namespace Draderel.Interface
{
    public partial class ActionValue
    {
    }
}
