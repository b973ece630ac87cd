// Stand-in for the Android plug-in's singleton base: one shared instance per type.
public class SA_Singleton<T> where T : class, new()
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
                instance = new T();
            return instance;
        }
    }
}
