namespace CyviNix.SyveVio
{
    /// <summary>
    /// For internal use only
    /// </summary> 
    public class Wrapper<T>
    {
        public T value;
        public Wrapper(T value)
        {
            this.value = value;
        }
    }
}
