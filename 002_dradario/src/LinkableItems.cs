namespace dradario
{
    /// <summary>
    /// Base for definining items that can be linked to accounts for future listing (i.e. public items)
    /// </summary>
    public enum LinkableItems: short
    {
        // unknown
        UNKNOWN = 0,
        // project
        BldrProject = 1,
        //item bank
        ItemBank = 2,
        // builder module
        BldrModule = 3,
        // subject
        Subject = 4,
        // other items
        OtherItem = 5

    }
}
