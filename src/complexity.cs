/*
 * A difficulty picker. actComlexity holds 0 when nothing is selected, otherwise the chosen level.
 * setComlexity toggles a choice, and Confirm commits it to menu.Complexity and starts extraction.
 * Activate opens the panel only when menu.Player.dtyp is below 2; otherwise it skips the choice,
 * starts extraction and requests a rewarded video. Update relabels every text each frame from
 * PlayerPrefs "lng" (0–7) and drives each option's Animator "isCl" flag so that only the selected
 * option is highlighted.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class complexity : MonoBehaviour
{ 
    public saveing saveing;

    public Text description;
    public Text status;
    /// <summary>
    /// Entries 0–2 are the labels for levels 1–3.
    /// </summary>
    public Text[] name;

    /// <summary>
    /// Only indices 1 to 3 are read, so the array needs at least four entries, one per level.
    /// </summary>
    public GameObject[] comlexityUi;

    public int actComlexity;

    public MainMenu menu;

    public bool isAct;

    public GameObject Panel;

    /// <summary>
    /// Clicking the selected level again clears the choice. For example, if actComlexity is 2,
    /// setComlexity(2) sets it to 0, while setComlexity(3) sets it to 3.
    /// </summary>
    public void setComlexity(int num)
    {
        if (num == actComlexity) { actComlexity = 0; }
        else { actComlexity = num; }
    }

    public void Activate()
    {  
            // dtyp values of 2 or more bypass the picker.
            if (menu.Player.dtyp < 2) {
                isAct = true;
                actComlexity = 0;
            Panel.SetActive(true);
            }
            else 
            {
                menu.StartExtraction();
                saveing.RequestRewardBasedVideo();
            }
    }

    /// <summary>
    /// With nothing selected, Confirm acts as a cancel: it closes the panel without starting.
    /// </summary>
    public void Confirm()
    {
        if (actComlexity > 0)
        {
            // Complexity is assigned first, so the selection is already in place while
            // StartExtraction runs.
            menu.Complexity = actComlexity;
            menu.StartExtraction();

            isAct = false;
            actComlexity = 0;
            Panel.SetActive(false);
        }
        else
        {
            isAct = false;
            actComlexity = 0;
            Panel.SetActive(false);
        }
    }

    /// <summary>
    /// A language index outside 0–7 leaves every label at its previous text.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("lng") == 0) { name[0].text = "Easy"; }
        else if (PlayerPrefs.GetInt("lng") == 1)  { name[0].text = "Легкий"; }
        else if (PlayerPrefs.GetInt("lng") == 2)  { name[0].text = "Łatwo"; }
        else if (PlayerPrefs.GetInt("lng") == 3)  { name[0].text = "Fácil"; }
        else if (PlayerPrefs.GetInt("lng") == 4)  { name[0].text = "Fácil"; }
        else if (PlayerPrefs.GetInt("lng") == 5)  { name[0].text = "kolay"; }
        else if (PlayerPrefs.GetInt("lng") == 6)  { name[0].text = "易"; }
        else if (PlayerPrefs.GetInt("lng") == 7)  { name[0].text = "Facile"; }
        //2
        if (PlayerPrefs.GetInt("lng") == 0) { name[1].text = "Normal"; }
        else if (PlayerPrefs.GetInt("lng") == 1)  { name[1].text = "Нормальный"; }
        else if (PlayerPrefs.GetInt("lng") == 2)  { name[1].text = "Normalny"; }
        else if (PlayerPrefs.GetInt("lng") == 3)  { name[1].text = "Normal"; }
        else if (PlayerPrefs.GetInt("lng") == 4)  { name[1].text = "Normal"; }
        else if (PlayerPrefs.GetInt("lng") == 5)  { name[1].text = "normal"; }
        else if (PlayerPrefs.GetInt("lng") == 6)  { name[1].text = "正常"; }
        else if (PlayerPrefs.GetInt("lng") == 7)  { name[1].text = "Normal"; }
        //3
        if (PlayerPrefs.GetInt("lng") == 0) { name[2].text = "Hard"; }
        else if (PlayerPrefs.GetInt("lng") == 1)  { name[2].text = "Сложный"; }
        else if (PlayerPrefs.GetInt("lng") == 2)  { name[2].text = "Trudne"; }
        else if (PlayerPrefs.GetInt("lng") == 3)  { name[2].text = "Desafiante"; }
        else if (PlayerPrefs.GetInt("lng") == 4)  { name[2].text = "Desafiador"; }
        else if (PlayerPrefs.GetInt("lng") == 5)  { name[2].text = "karmaşık"; }
        else if (PlayerPrefs.GetInt("lng") == 6)  { name[2].text = "复杂"; }
        else if (PlayerPrefs.GetInt("lng") == 7)  { name[2].text = "Difficile"; }
        // A positive value outside 1–3 leaves the description unchanged, but the status still
        // offers to start.
        if (actComlexity > 0)
        {

            if (actComlexity == 1)
            {
                if (PlayerPrefs.GetInt("lng") == 0) { description.text = "SCP less aggressive, no bonuses for passing"; }
                else if (PlayerPrefs.GetInt("lng") == 1) { description.text = "SCP менее агрессивные, нет бонусов за прохождение"; }
                else if (PlayerPrefs.GetInt("lng") == 2) { description.text = "SCP mniej agresywny, bez premii za przemijanie"; }
                else if (PlayerPrefs.GetInt("lng") == 3) { description.text = "SCP menos agresivo, sin bonificaciones por pasar."; }
                else if (PlayerPrefs.GetInt("lng") == 4) { description.text = "SCP menos agressivo, sem bônus para passar"; }
                else if (PlayerPrefs.GetInt("lng") == 5) { description.text = "SCP daha az agresif, geçmek için bonus yok"; }
                else if (PlayerPrefs.GetInt("lng") == 6) { description.text = "SCP不那么咄咄逼人，没有传球奖金"; }
                else if (PlayerPrefs.GetInt("lng") == 7) { description.text = "SCP moins agressif, pas de bonus pour les passes"; }
            }
            else if (actComlexity == 2)
            {
                if (PlayerPrefs.GetInt("lng") == 0) { description.text = "There are bonuses for passing, SCP moderately aggressive"; }
                else if (PlayerPrefs.GetInt("lng") == 1) { description.text = "Есть бонусы за прохождение, SCP средне агрессивные"; }
                else if (PlayerPrefs.GetInt("lng") == 2) { description.text = "Istnieją bonusy za przejście, SCP umiarkowanie agresywne"; }
                else if (PlayerPrefs.GetInt("lng") == 3) { description.text = "Hay bonos por pasar, SCP moderadamente agresivo."; }
                else if (PlayerPrefs.GetInt("lng") == 4) { description.text = "Há bônus para passar, SCP moderadamente agressivo"; }
                else if (PlayerPrefs.GetInt("lng") == 5) { description.text = "Geçmek için bonuslar var, SCP orta derecede agresif"; }
                else if (PlayerPrefs.GetInt("lng") == 6) { description.text = "传球奖金，SCP中等攻击性"; }
                else if (PlayerPrefs.GetInt("lng") == 7) { description.text = "Il y a des bonus pour les passes, SCP moyennement agressif"; }
            }
            else if (actComlexity == 3)
            {
                if (PlayerPrefs.GetInt("lng") == 0) { description.text = "No save, increased bonuses, aggressive SCP"; }
                else if (PlayerPrefs.GetInt("lng") == 1) { description.text = "Нет сохранений, увеличеные бонусы, агрессивные SCP"; }
                else if (PlayerPrefs.GetInt("lng") == 2) { description.text = "Bez oszczędzania, zwiększonych premii, agresywnego SCP"; }
                else if (PlayerPrefs.GetInt("lng") == 3) { description.text = "No guardar, bonificaciones incrementadas, SCP agresivo"; }
                else if (PlayerPrefs.GetInt("lng") == 4) { description.text = "Sem poupar, bônus aumentados, SCP agressivo"; }
                else if (PlayerPrefs.GetInt("lng") == 5) { description.text = "Tasarruf yok, artan bonuslar, agresif SCP"; }
                else if (PlayerPrefs.GetInt("lng") == 6) { description.text = "没有储蓄，增加奖金，积极的SCP"; }
                else if (PlayerPrefs.GetInt("lng") == 7) { description.text = "Aucune sauvegarde, bonus augmentés, SCP agressif"; }
            }

            if (PlayerPrefs.GetInt("lng") == 0) { status.text = "Start the game on the selected difficulty"; }
            else if (PlayerPrefs.GetInt("lng") == 1) { status.text = "Начать игру на выбранной сложности"; }
            else if (PlayerPrefs.GetInt("lng") == 2) { status.text = "Uruchom grę na wybranym poziomie trudności"; }
            else if (PlayerPrefs.GetInt("lng") == 3) { status.text = "Inicia el juego en la dificultad seleccionada."; }
            else if (PlayerPrefs.GetInt("lng") == 4) { status.text = "Comece o jogo na dificuldade selecionada"; }
            else if (PlayerPrefs.GetInt("lng") == 5) { status.text = "Oyuna seçilen zorlukta başla"; }
            else if (PlayerPrefs.GetInt("lng") == 6) { status.text = "在所选难度下开始游戏"; }
            else if (PlayerPrefs.GetInt("lng") == 7) { status.text = "Commencer le jeu avec la difficulté sélectionnée"; }
        }
        else
        {
            // With nothing chosen, the description is blanked and the status prompts for a choice
            // or a return.
            description.text = string.Empty;
            if (PlayerPrefs.GetInt("lng") == 0) { status.text = "Select the difficulty level, or click to return."; }
            else if (PlayerPrefs.GetInt("lng") == 1) { status.text = "Выберите уровень сложности, либо нажмите чтобы вернутся"; }
            else if (PlayerPrefs.GetInt("lng") == 2) { status.text = "Wybierz poziom trudności lub kliknij, aby wrócić."; }
            else if (PlayerPrefs.GetInt("lng") == 3) { status.text = "Seleccione el nivel de dificultad, o haga clic para volver."; }
            else if (PlayerPrefs.GetInt("lng") == 4) { status.text = "Selecione o nível de dificuldade ou clique para retornar."; }
            else if (PlayerPrefs.GetInt("lng") == 5) { status.text = "Zorluk seviyesini seçin veya geri dönmek için tıklayın."; }
            else if (PlayerPrefs.GetInt("lng") == 6) { status.text = "选择难度级别，或单击返回。"; }
            else if (PlayerPrefs.GetInt("lng") == 7) { status.text = "Sélectionnez le niveau de difficulté ou cliquez pour revenir."; }
        }

        // With nothing chosen, all three options are set to not highlighted.
        if (actComlexity == 0)
        {
            comlexityUi[1].GetComponent<Animator>().SetBool("isCl", false);
            comlexityUi[2].GetComponent<Animator>().SetBool("isCl", false);
            comlexityUi[3].GetComponent<Animator>().SetBool("isCl", false);
        }
        // Only the index that equals actComlexity gets isCl true. For example, with actComlexity
        // 2, entry 2 is highlighted and entries 1 and 3 are not.
        for (int i = 1; i <= 3; i++)
        {
            if (actComlexity == i)
            {
                comlexityUi[i].GetComponent<Animator>().SetBool("isCl", true);
            }
            else
            {
                comlexityUi[i].GetComponent<Animator>().SetBool("isCl", false);
            }
        }
    }
}
