/// <summary>
/// Gives one instance of T, created on first use of Instance.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T mInstance = null;

    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new T();
            }
            return mInstance;
        }
    }
}
