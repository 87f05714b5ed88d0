/*
 * Holds the player's language choice and four on/off options, reads them from PlayerPrefs at
 * Start, and applies them to the scene. Button handlers flip a 0/1 flag or set the language index.
 * Update turns those flags into object visibility and glow switches on the player and inventory
 * state, and fills every assigned label with text in the chosen language. Each flag is written to
 * PlayerPrefs when toggled and lng is written every frame, so the next Start restores them.
 * MainMenu also reads isac directly from this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSettings : MonoBehaviour
{
    /// <summary>
    /// Language index read by Update: 0 English, 1 Russian, 2 Polish, 3 Spanish, 4 Portuguese, 5
    /// Turkish, 6 Chinese, 7 French, matching the SetLanguage methods. Any other value matches no
    /// branch, so the labels keep whatever text they last had.
    /// </summary>
    public int lng;

    public PlayerState Player;
    public InventoryState lib;

    /// <summary>
    /// Objects whose active state Update drives from isac, isms and isge respectively; NewYearRoot
    /// is driven by isny only in Start and ToggleNewYear.
    /// </summary>
    public GameObject AchievementsIcon;
    public GameObject SoundIcon;
    public GameObject GlowEffect;
    public GameObject NewYearRoot;

    public GameObject music;

    /// <summary>
    /// Four 0/1 option flags stored under the keys ac, ms, ge and ny, with differing polarity: isac
    /// 1 shows the achievements icon, while isms, isge and isny at 0 mean music, glow and
    /// decorations are on. PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the
    /// achievements icon is hidden and the other three features are on.
    /// </summary>
    public int isac;
    public int isms;
    public int isge;
    public int isny;

    /// <summary>
    /// Labels rewritten every frame by Update according to lng; each one used in the branches must
    /// be assigned in the Inspector, or its assignment throws NullReferenceException.
    /// </summary>
    public Text language;
    public Text menu;
    public Text DeathText;
    public Text back;
    public Text back1;
    public Text win;
    public Text SettingsTitle;
    public Text start;
    public Text Scp049Text;

    public Text RunHintText;
    public Text BlinkHintText;
    public Text DropHintText;
    public Text MusicOptionText;
    public Text ButtonLightText;
    public Text NewYearOptionText;

    public Text GenerationNoticeText;
    public Text GenerationHintText;
    public Text ContinueText;

    /// <summary>
    /// Start and ToggleNewYear index entries 0 through 7 directly, so this array must hold at least
    /// eight entries or those calls throw IndexOutOfRangeException; entries past the eighth are
    /// never touched.
    /// </summary>
    public GameObject[] NewYearDecorations;
    public GameObject nyhat;
    public GameObject nyhatr;
    public GameObject nylight;


    public Text adLoad;


    /// <summary>
    /// Flips isac between 0 and 1 and persists it; a value other than 0 or 1 is left as is but
    /// still written back. Update applies the new value on the next frame, so the icon changes
    /// without further calls.
    /// </summary>
    public void ToggleAchievements()
    {
        if (isac == 1)
        {
            isac = 0;
        }
        else if (isac == 0)
        {
            isac = 1;
        }
        PlayerPrefs.SetInt("ac", isac);
    }
    /// <summary>
    /// Same flip for the sound flag; because 0 means on, the first call on a fresh install turns
    /// the music object off.
    /// </summary>
    public void ToggleSound()
    {
        if (isms == 1)
        {
            isms = 0;
        }
        else if (isms == 0)
        {
            isms = 1;
        }
        PlayerPrefs.SetInt("ms", isms);
    }
    /// <summary>
    /// Same flip for the glow flag; 0 enables glow, so one call from the default makes Update set
    /// isGlow false on both the inventory and the player.
    /// </summary>
    public void ToggleGlow()
    {
        if (isge == 1)
        {
            isge = 0;
        }
        else if (isge == 0)
        {
            isge = 1;
        }
        PlayerPrefs.SetInt("ge", isge);
    }
    /// <summary>
    /// Unlike the other toggles, this one applies visibility at once, because Update never reads
    /// isny. Going from 0 to 1 hides the root, both hat objects, the light and the eight
    /// decorations; going from 1 to 0 shows them. Start handles the same object list, so a change
    /// to the set of decoration objects must be made in both places.
    /// </summary>
    public void ToggleNewYear()
    {
        if(isny == 0)
        {
            isny = 1;
            NewYearRoot.SetActive(false);
            nyhat.SetActive(false);
            nyhatr.SetActive(false);
            nylight.SetActive(false);
            NewYearDecorations[0].SetActive(false);
            NewYearDecorations[1].SetActive(false);
            NewYearDecorations[2].SetActive(false);
            NewYearDecorations[3].SetActive(false);
            NewYearDecorations[4].SetActive(false);
            NewYearDecorations[5].SetActive(false);
            NewYearDecorations[6].SetActive(false);
            NewYearDecorations[7].SetActive(false);
        }else if(isny == 1)
        {
            isny = 0;
            NewYearRoot.SetActive(true);
            nyhat.SetActive(true);
            nyhatr.SetActive(true);
            nylight.SetActive(true);
            NewYearDecorations[0].SetActive(true);
            NewYearDecorations[1].SetActive(true);
            NewYearDecorations[2].SetActive(true);
            NewYearDecorations[3].SetActive(true);
            NewYearDecorations[4].SetActive(true);
            NewYearDecorations[5].SetActive(true);
            NewYearDecorations[6].SetActive(true);
            NewYearDecorations[7].SetActive(true);
        }
        PlayerPrefs.SetInt("ny", isny);
    }
    /// <summary>
    /// Each SetLanguage method only stores the index; the labels change, and the value reaches
    /// PlayerPrefs, on the next Update. Example: SetLanguageFrench stores 7, and the next frame
    /// runs the lng == 7 branch.
    /// </summary>
    public void SetLanguageFrench()
    {
        lng = 7;
    }
    public void SetLanguageChinese()
    {
        lng = 6;
    }
    public void SetLanguageTurkish()
    {
        lng = 5;
    }
    public void SetLanguagePortuguese()
    {
        lng = 4;
    }
    public void SetLanguageSpanish()
    {
        lng = 3;
    }
    public void SetLanguagePolish()
    {
        lng = 2;
    }
    public void SetLanguageRussian()
    {
        lng = 1;
    }
    public void SetLanguageEnglish()
    {
        lng = 0;
    }


    // Start is called before the first frame update
    void Start()
    {
        // Missing keys read as 0, so a first launch starts in English with the defaults described
        // on the flag fields.
        lng = PlayerPrefs.GetInt("lng");
        isac = PlayerPrefs.GetInt("ac");
        isms = PlayerPrefs.GetInt("ms");
        isge = PlayerPrefs.GetInt("ge");
        isny = PlayerPrefs.GetInt("ny");
        // Reads the stored ny value again rather than using isny; both hold the same value here. A
        // value of 1 hides every New Year object, and any other value, including 0 for a missing
        // key, shows them all.
        if (PlayerPrefs.GetInt("ny") == 1)
        {
            NewYearRoot.SetActive(false);
            nyhat.SetActive(false);
            nyhatr.SetActive(false);
            nylight.SetActive(false);
            NewYearDecorations[0].SetActive(false);
            NewYearDecorations[1].SetActive(false);
            NewYearDecorations[2].SetActive(false);
            NewYearDecorations[3].SetActive(false);
            NewYearDecorations[4].SetActive(false);
            NewYearDecorations[5].SetActive(false);
            NewYearDecorations[6].SetActive(false);
            NewYearDecorations[7].SetActive(false);
        }
        else
        {
            NewYearRoot.SetActive(true);
            nyhat.SetActive(true);
            nyhatr.SetActive(true);
            nylight.SetActive(true);
            NewYearDecorations[0].SetActive(true);
            NewYearDecorations[1].SetActive(true);
            NewYearDecorations[2].SetActive(true);
            NewYearDecorations[3].SetActive(true);
            NewYearDecorations[4].SetActive(true);
            NewYearDecorations[5].SetActive(true);
            NewYearDecorations[6].SetActive(true);
            NewYearDecorations[7].SetActive(true);
        }
    }


    void Update()
    {


        // These objects are reapplied every frame from the flags, so anything else that toggles
        // them is overridden on the next frame. A flag outside 0/1 matches neither branch and
        // leaves its object as it was.
        if(isac == 1)
        {
            AchievementsIcon.SetActive(true);
        }else if(isac == 0)
        {
            AchievementsIcon.SetActive(false);
        }

        if (isms == 0)
        { 
            SoundIcon.SetActive(true);
            music.SetActive(true);
        }
        else if (isms == 1)
        {
            SoundIcon.SetActive(false);
            music.SetActive(false);
        }

        // Glow is pushed to both the inventory and the player state each frame, so those
        // components always see the current option.
        if (isge == 0)
        {
            lib.isGlow = true;
            Player.isGlow = true;
            GlowEffect.SetActive(true);
        }
        else if (isge == 1)
        {
            lib.isGlow = false;
            Player.isGlow = false;
            GlowEffect.SetActive(false);
        }


        // Writing lng here every frame is what saves a choice made through the SetLanguage
        // methods.
        PlayerPrefs.SetInt("lng", lng);
        // Each branch assigns the same set of labels. A label added to one language must be added
        // to all eight, or it keeps the previous language's text after a switch.
        if (lng == 0)
        {
            language.text = "Language";
            menu.text = "Click to continue";
            DeathText.text = "You died";
            back.text = "Click to go back";
            back1.text = "(Achievements and bonuses) Click to return";
            DropHintText.text = "To drop an item, click 1 time. To use the hold.";
            BlinkHintText.text = "This is the scale of blinking. Click on the scale to blink. Do not blink around SCP-173!";
            RunHintText.text = "Clamp to walk. To run, press twice!";
            SettingsTitle.text = "Settings";
            start.text = "Always start the game from the stage with the guards";
            Scp049Text.text = "Do not resist";
            MusicOptionText.text = "Music on background";
            ButtonLightText.text = "Button illumination";
            NewYearOptionText.text = "New Year's decorations";
            GenerationNoticeText.text = "Attention! The game has a generation system, and since you started the game, the card will be generated when you start a new game!";
            ContinueText.text = "Continue";
            adLoad.text = "Or load from viewing ads";
        }else if (lng == 1)
        {
            language.text = "Язык";
            menu.text = "Нажми чтобы продолжить";
            DeathText.text = "Ты умер";
            back.text = "Нажми чтобы вернуться";
            back1.text = "(Достижения и бонусы)Нажми чтобы вернуться";
            DropHintText.text = "Чтобы выбросить предмет кликните 1 раз. Чтобы импользовать зажмите.";
            BlinkHintText.text = "Это шкала моргания. Нажмите на шкалу чтобы моргнуть. Не моргайте в близи SCP-173!";
            RunHintText.text = "Зажмите чтобы ходить. Для бега нажмите два раза!";
            SettingsTitle.text = "Настройки";
            start.text = "Всегда начинать игру со сцены с охранниками";
            Scp049Text.text = "Не сопротивляйся";
            MusicOptionText.text = "Музыка на фоне";
            ButtonLightText.text = "Подсветка на кнопках";
            NewYearOptionText.text = "Новогодние декорации";
            GenerationNoticeText.text = "Внимание! В игре появилась система генерации, и так как у вас была начатя игра, карта будет сгенерирована при начале новой игры!";
            ContinueText.text = "Продолжить";
            adLoad.text = "Либо загрузить за просмотр рекламы";
        }
        else if (lng == 2)
        {
            language.text = "Język";
            menu.text = "Kliknij, aby kontynuować";
            DeathText.text = "Umarłeś";
            back.text = "Kliknij, aby wrócić";
            back1.text = "(Osiągnięcia i bonusy) Kliknij, aby wrócić";
            DropHintText.text = "Aby odrzucić przedmiot, kliknij 1 raz. Aby użyć blokady.";
            BlinkHintText.text = "Jest to skala migania. Kliknij skalę, aby migać. Nie mrugaj wokół SCP-173!";
            RunHintText.text = "Zacisk do chodzenia. Aby uruchomić, naciśnij dwa razy!";
            SettingsTitle.text = "Ustawienia";
            start.text = "Zawsze rozpoczynaj grę od sceny ze strażnikami";
            Scp049Text.text = "Nie opieraj się";
            MusicOptionText.text = "Muzyka w tle";
            ButtonLightText.text = "Podświetlenie przycisków";
            NewYearOptionText.text = "Noworoczna sceneria";
            GenerationNoticeText.text = "Uwaga, proszę! Gra ma system generacji, a od momentu rozpoczęcia gry karta zostanie wygenerowana po uruchomieniu nowej gry!";
            ContinueText.text = "Kontynuuj";
            adLoad.text = "Lub ładuj z wyświetlania reklam";
        }else if (lng == 3)
        {
            language.text = "Idioma";
            menu.text = "Haga clic para continuar";
            DeathText.text = "Moriste";
            back.text = "Haga clic para retroceder";
            back1.text = "(Logros y bonificaciones) Haga clic para volver.";
            DropHintText.text = "Para descartar un artículo, haga clic en 1 vez. Para usar la bodega.";
            BlinkHintText.text = "Esta es la escala de parpadear. Haga clic en la escala para abrir y cerrar. ¡No parpadee alrededor de SCP-173!";
            RunHintText.text = "Abraza para caminar Para correr, presiona dos veces!";
            SettingsTitle.text = "Configuraciones";
            start.text = "Siempre comienza el juego desde el escenario con los guardias";
            Scp049Text.text = "No te resistas";
            MusicOptionText.text = "Música en el fondo";
            ButtonLightText.text = "Iluminacion de boton";
            NewYearOptionText.text = "Paisaje de año nuevo";
            GenerationNoticeText.text = "Atención por favor! El juego tiene un sistema de generación, y desde que comenzaste el juego, ¡la tarjeta se generará cuando comiences un nuevo juego!";
            ContinueText.text = "Continuar";
            adLoad.text = "O cargar desde ver anuncios";
        }else if (lng == 4)
        {
            language.text = "Idioma";
            menu.text = "Clique para continuar";
            DeathText.text = "Você morreu";
            back.text = "Clique para voltar";
            back1.text = "(Conquistas e bônus) Clique para retornar";
            DropHintText.text = "Para descartar um item, clique em 1 vez. Para usar a espera.";
            BlinkHintText.text = "Esta é a escala de piscar. Clique na escala para piscar. Não pisque em torno do SCP-173!";
            RunHintText.text = "Braçadeira para andar. Para correr, pressione duas vezes!";
            SettingsTitle.text = "Configurações";
            start.text = "Sempre comece o jogo do palco com os guardas";
            Scp049Text.text = "Não resista";
            MusicOptionText.text = "Música no fundo";
            ButtonLightText.text = "Iluminação de botão";
            NewYearOptionText.text = "Cenário de ano novo";
            GenerationNoticeText.text = "Atenção por favor! O jogo tem um sistema de geração, e desde que você começou o jogo, o cartão será gerado quando você iniciar um novo jogo!";
            ContinueText.text = "Continue";
            adLoad.text = "Ou carregue a partir da visualização de anúncios";
        }else if (lng == 5)
        {
            language.text = "dil";
            menu.text = "Devam etmek için tıklayın";
            DeathText.text = "Sen öldün";
            back.text = "Geri dönmek için tıklayın";
            back1.text = "(Başarılar ve bonuslar) Dönüş için tıklayın";
            DropHintText.text = "Bir öğeyi silmek için 1 kez tıklayın. Tutucuyu kullanmak için.";
            BlinkHintText.text = "Bu yanıp sönme ölçeğidir. Göz kırpmak için ölçeğe tıklayın. SCP-173'ün etrafında yanıp sönmeyin!";
            RunHintText.text = "Kelepçeli yürüyün. Çalıştırmak için iki kere basın!";
            SettingsTitle.text = "ayarlar";
            start.text = "Oyunu her zaman koruyucularla sahneden başlat";
            Scp049Text.text = "Karşı koymayın";
            MusicOptionText.text = "Arka planda müzik";
            ButtonLightText.text = "Düğme aydınlatma";
            NewYearOptionText.text = "Yılbaşı manzarası";
            GenerationNoticeText.text = "Dikkat lütfen! Oyunun bir jenerasyon sistemi var ve oyunu başlattığınız için yeni bir oyun başlattığınızda kart oluşturulacak!";
            ContinueText.text = "ilerlemek";
            adLoad.text = "Veya reklamları görüntülemek için yükle";
        }else if (lng == 6)
        {
            language.text = "语言";
            menu.text = "点击继续";
            DeathText.text = "你死了";
            back.text = "点击返回";
            back1.text = "（成就和奖金）点击返回";
            DropHintText.text = "要丢弃某个项目，请单击1次。 使用保留。";
            BlinkHintText.text = "这是眨眼的规模。 单击缩放以闪烁。 不要在SCP-173周围眨眼！";
            RunHintText.text = "夹着走路。 要运行，请按两次！";
            SettingsTitle.text = "设置";
            start.text = "总是用守卫从舞台上开始游戏";
            Scp049Text.text = "不要抗拒";
            MusicOptionText.text = "在背景上的音乐";
            ButtonLightText.text = "按钮照明";
            NewYearOptionText.text = "新年的风景";
            GenerationNoticeText.text = "请注意！ 游戏有一个生成系统，自从你开始游戏后，当你开始新游戏时会生成卡片！";
            ContinueText.text = "继续";
            adLoad.text = "或者从观看广告加载";
        }else if (lng == 7)
        {
            language.text = "Langue";
            menu.text = "Cliquez pour continuer";
            DeathText.text = "Tu es mort";
            back.text = "Cliquez pour revenir";
            back1.text = "(Réalisations et bonus) Cliquez pour revenir";
            DropHintText.text = "Pour jeter un objet, cliquez une fois. Pour l'utiliser.";
            BlinkHintText.text = "C'est l'échelle clignotante. Cliquez sur la balance pour clignoter. Ne clignez pas des yeux près de SCP-173!";
            RunHintText.text = "Pincez pour marcher. Pour courir, cliquez deux fois!";
            SettingsTitle.text = "Paramètres";
            start.text = "Commencez toujours le jeu à partir de la scène avec les gardes.";
            Scp049Text.text = "Ne résiste pas";
            MusicOptionText.text = "Musique sur le fond";
            ButtonLightText.text = "Éclairage des boutons";
            NewYearOptionText.text = "Paysages du nouvel an";
            GenerationNoticeText.text = "Attention! Un système de génération est apparu dans le jeu, et depuis que vous avez commencé le jeu, une carte sera générée lorsque vous démarrez un nouveau jeu!";
            ContinueText.text = "Continuer";
            adLoad.text = "Ou chargez-vous de la visualisation des annonces";
        }
    }
}
