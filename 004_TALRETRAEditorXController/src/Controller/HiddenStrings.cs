namespace ehfNnmJY17O0Xpv9Tcj
{
    /// <summary>
    /// Look-up of the variable manager's hidden strings. The texts are not in the sources; each
    /// reads as a fixed token made from its id (e.g. "S83184").
    /// </summary>
    public static class eXhKIbJgwMp5rLbi4Bi
    {
        public static string e8A0on0HkN(int id)
        {
            return "S" + id;
        }
    }
}
