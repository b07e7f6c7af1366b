namespace Sql2Cs
{
    /// <summary>
    /// One column value of a generated row; callers read and write it through Value.
    /// </summary>
    public class Variant<T>
    {
        public T Value;
    }
}
