// Stand-in per Android.OS (Mono.Android): i tipi che l'app passa soltanto.
namespace Android.OS
{
    public class Bundle
    {
    }

    public class PersistableBundle
    {
    }

    public interface IBinder
    {
    }
}
