// Stand-in for the CSkin skin library's RoundStyle, which no registry serves.
namespace CCWin.SkinClass
{
    public enum RoundStyle
    {
        None,
        All
    }
}
