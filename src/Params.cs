/// <summary>
/// 传给事件和界面的参数
/// </summary>
public static class Params
{
    public class Param
    {
        /// <summary>
        /// The array passed in is kept as it is, not copied.
        /// </summary>
        object[] values;

        public Param(object[] values)
        {
            this.values = values;
        }

        public T Get<T>(int index)
        {
            // A direct cast: Get<int>(0) on a boxed int works, while a different type throws
            // InvalidCastException.
            return (T)values[index];
        }
    }

    public static class Factory
    {
        /// <summary>
        /// Create(0) yields a Param whose Get&lt;int&gt;(0) returns 0.
        /// </summary>
        public static Param Create(params object[] values)
        {
            return new Param(values);
        }
    }
}
