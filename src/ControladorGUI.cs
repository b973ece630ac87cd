/*
 * Handles the in-game buttons. Each tool button switches on exactly one of nine tool controllers,
 * switches the other eight off, and shows that tool's localized tutorial line. Other buttons leave
 * for the menu scene, restart the current scene after an optional ad, and show or hide the main
 * scrollable panel. Start picks the display language before the first tutorial text is written, so
 * PintarTutorial and PintarTutorialInicio read from that language.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControladorGUI : MonoBehaviour {

    public Text m_labelTutorial;
    public GameObject m_panelScrollable;
    private static ControladorGUI instance;
    ControladorGUI()
    {
        instance = this;
    }

    /// <summary>
    /// Every tool Click method writes all nine flags, so the last tool chosen is the only one left
    /// active, whatever the previous state.
    /// </summary>
    public void ClickSierra()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = true;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;

        // The argument is a localization key, not text shown as it is.
        PintarTutorial("Sierra");
    }

    public void ClickCincel()
    {
        ControladorCincel.Instance.Activado = true;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;
        PintarTutorial("Cincel");
    }

    public void ClickSalir()
    {
        // Loading is asynchronous, so the call returns before the Menu scene is ready.
        SceneManager.LoadSceneAsync("Menu");
            
    }

    public void ClickReiniciar()
    {
        // The ad is shown only when the stored noads value is 0, which ControladorPagos sets to 1
        // after the no_ads purchase; the active scene is then loaded again by name.
        if (SecPlayerPrefs.SecurePlayerPrefs.GetInt("noads") == 0) { 
            ZendeVel.Publicidad.ControladorPublicidadDinamico.MostrarPublicidad();
        }
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().name);
            
    }
    public void ClickSacaOjos()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = true;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;

        PintarTutorial("Cuchara");
    }
    /// <summary>
    /// Unlike the other tool buttons, this one leaves the tutorial label unchanged.
    /// </summary>
    public void ClickVenenoVomito()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = true;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;
    }
    public void ClickCuchillo()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = true;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;
        PintarTutorial("Cuchillo");
    }
    public void ClickAlicates()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = true;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;
        // Tutorial keys need not match the tool name; this button uses the key Lengua.
        PintarTutorial("Lengua");
    }
    public void ClickPicadora()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = true;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = false;
        PintarTutorial("Batidora");
    }
    public void ClickPelador()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = true;
        ControladorPinzas.Instance.Activado = false;
        PintarTutorial("Cuchilla");
    }

    public void ClickPinzas()
    {
        ControladorCincel.Instance.Activado = false;
        ControladorCuchara.Instance.Activado = false;
        ControladorSierra.Instance.Activado = false;
        ControladorVeneno.Instance.Activado = false;
        ControladorCuchillo.Instance.Activado = false;
        ControladorAlicates.Instance.Activado = false;
        ControladorPicadora.Instance.Activado = false;
        ControladorPelador.Instance.Activado = false;
        ControladorPinzas.Instance.Activado = true;
        PintarTutorial("Pinzas");
    }

    public void DesactivarGUIPrincipal()
    {
        // ControladorPicadora calls this when its grinding mode starts; ActivarGUIPrincipal shows
        // the panel again.
        m_panelScrollable.SetActive(false);
    }
    public void ActivarGUIPrincipal()
    {
        m_panelScrollable.SetActive(true);
    }

    public void Start() {

        // The device culture is used when the localization library supports it, otherwise English;
        // this has to happen before the first text lookup below.
        SmartLocalization.SmartCultureInfo systemLanguage = SmartLocalization.LanguageManager.Instance.GetDeviceCultureIfSupported();
        if (systemLanguage != null) {
            SmartLocalization.LanguageManager.Instance.ChangeLanguage(systemLanguage);
        } else {
            SmartLocalization.LanguageManager.Instance.ChangeLanguage("en");
        }
        m_labelTutorial.text=SmartLocalization.LanguageManager.Instance.GetTextValue("TutorialInicio");
    }
    public void PintarTutorial(string key)
    {
        m_labelTutorial.text = SmartLocalization.LanguageManager.Instance.GetTextValue(key);
    }

    public void PintarTutorialInicio()
    {
        m_labelTutorial.text = SmartLocalization.LanguageManager.Instance.GetTextValue("TutorialInicio");
    }

 	// Singleton Pattern
	public static ControladorGUI Instance
    {
        get
        {
			if(instance == null)
			{
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorGUI");
                instance = (ControladorGUI)gameObject.AddComponent(typeof(ControladorGUI));
			}
            return instance;
        }
    }
}
