namespace Rennefen.Zenlebex.Entities.Sort
{
    /// <summary>
    /// Sort direction used by <see cref="Sorter"/>.
    /// </summary>
    public enum Direction
    {
        Ascending,
        Descending
    }
}
