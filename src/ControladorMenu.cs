/*
 * Runs the main menu. Awake sets up immersive mode and the ad controller. Start starts the store
 * through the ControladorPagos on the same GameObject and picks the language. The start and exit
 * buttons are both disabled while an exit dialog or a load is pending.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorMenu : MonoBehaviour {

    public Button m_botonEmpezar = null;
    public Button m_botonSalir = null;
    public GameObject m_botonNoAds = null;
    public Text m_btnempezar;
    public Text m_btnsalir;

    private byte[] m_post;

    
     
    public ControladorMenu()
    {

    }
    public void Update() {
        // Escape, which Unity also reports for the Android back button, asks for exit through the
        // same dialog.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClickSalir();
        }
    }
    public void ClickEmpezar()
    {
        LanzarMensaje();
    }
    public void ClickSalir()
    {
        m_botonEmpezar.interactable = false;
        m_botonSalir.interactable = false;
        // onConfirmacionClose enables the buttons again for any answer other than YES.
        AndroidDialog ad = AndroidDialog.Create("Exit", "Are you sure that you want to exit?.", "Yes", "No");
        ad.ActionComplete += onConfirmacionClose;
    }
    void onConfirmacionClose(AndroidDialogResult result)
    {
        switch (result)
        {
            case AndroidDialogResult.YES:
                
                {
                    Application.Quit();
                    break;
                }
            default:
                {
                    m_botonEmpezar.interactable = true;
                    m_botonSalir.interactable = true;
                    break;
                }
        }
    }
    void Awake() {
        SA_Singleton<ImmersiveMode>.Instance.EnableImmersiveMode();
        ZendeVel.Publicidad.ControladorPublicidadDinamico.ADCOLONY_APP_ID = "YOUR_ADCOLONY_APP_ID";
        ZendeVel.Publicidad.ControladorPublicidadDinamico.ADCOLONY_ZONES_ID = new string[]{"YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2"};
        ZendeVel.Publicidad.ControladorPublicidadDinamico.ADCOLONY_APP_VERSION = "1.87";
        ZendeVel.Publicidad.ControladorPublicidadDinamico.ID_APLICACION = "1";
        ZendeVel.Publicidad.ControladorPublicidadDinamico.TOKEN_ORDEN = "YOUR_ORDER_TOKEN";
        // The ad settings are static fields, and all of them are assigned before Inicializar runs.
        ZendeVel.Publicidad.ControladorPublicidadDinamico.Inicializar();
    }

    void LanzarMensaje()
    {
        m_botonEmpezar.interactable = false;
        m_botonSalir.interactable = false;
        // Preferences are saved before loading starts.
        SecPlayerPrefs.SecurePlayerPrefs.Save();
        ControladorCarga.Instance.empezarCarga();
    }

    public void Start() {
        // A NullReferenceException is thrown here if this GameObject has no ControladorPagos.
        this.gameObject.GetComponent<ControladorPagos>().Inicializar();

        SmartLocalization.SmartCultureInfo systemLanguage = SmartLocalization.LanguageManager.Instance.GetDeviceCultureIfSupported();
        if (systemLanguage != null) {
            SmartLocalization.LanguageManager.Instance.ChangeLanguage(systemLanguage);
        } else {
            SmartLocalization.LanguageManager.Instance.ChangeLanguage("en");
        }
    }
}
