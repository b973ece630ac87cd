// Stand-in for the ad service: no network; showing an ad prints "ad shown" and counts it.
namespace ZendeVel.Publicidad
{
    public static class ControladorPublicidadDinamico
    {
        public static string ADCOLONY_APP_ID;
        public static string[] ADCOLONY_ZONES_ID;
        public static string ADCOLONY_APP_VERSION;
        public static string ID_APLICACION;
        public static string TOKEN_ORDEN;

        public static bool Inicializado;
        public static int AnunciosMostrados;

        public static void Inicializar()
        {
            Inicializado = true;
            UnityEngine.Debug.Log("ads ready");
        }

        public static void MostrarPublicidad()
        {
            AnunciosMostrados++;
            UnityEngine.Debug.Log("ad shown");
        }
    }
}
