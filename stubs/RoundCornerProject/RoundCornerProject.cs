// Stands in for the RoundCornerProject control library, which the server names only in a `using`
// (MainForm.ReportAndGoods.cs) and never calls; a namespace needs one type to exist, so it holds no members.
namespace RoundCornerProject
{
    internal static class RoundCorner
    {
    }
}
