/*
 * Registers translated text for the free-flying camera feature in twelve languages, with one Add
 * call per language and a dictionary keyed by the same seven string ids. The ids split into a
 * keybind label (key.*), status-bar text (hud.*) and short toggle messages (flash.*).
 * hud.freecam.dist carries a {0} slot for the distance figure. ExtraFreeCam is private to the
 * partial Loc class, so it runs only when code elsewhere in Loc calls it.
 */
using System.Collections.Generic;

namespace TerrainForge
{
    internal static partial class Loc
    {
        /// <summary>
        /// Each block below must list the same key set, because a key added to one language and not
        /// the others leaves those languages without that entry in their dictionary. The control
        /// hints (F, WASD, the mouse wheel) are fixed text inside the strings, so rebinding the
        /// toggle key does not change what these messages say.
        /// </summary>
        private static void ExtraFreeCam()
        {
            // Each dictionary is built with index initializers, so a key written twice in one
            // block keeps the later value instead of throwing, unlike the collection-initializer
            // Add form.
            Add(ModLanguage.Français, new Dictionary<string, string>
            {
                ["key.freecam"] = "Caméra libre",
                ["hud.freecam"] = "CAMÉRA LIBRE · WASD vole · molette : vitesse · F pour quitter",
                ["hud.freecamHint"] = "F : caméra libre pour les grandes zones",
                ["hud.freecam.banner"] = "MODE CAMÉRA LIBRE · WASD+souris pour voler (molette : vitesse) · clic pour sculpter · F pour quitter",
                ["hud.freecam.dist"] = "cible à {0} m",
                ["flash.freecam.on"] = "Caméra libre : ON (F pour quitter, molette = vitesse)",
                ["flash.freecam.off"] = "Caméra libre : OFF",
            });
            // The {0} in hud.freecam.dist sits at a different point in each translation, so the
            // distance number lands wherever that language's sentence puts it.
            Add(ModLanguage.Deutsch, new Dictionary<string, string>
            {
                ["key.freecam"] = "Freie Kamera",
                ["hud.freecam"] = "FREIE KAMERA · WASD fliegen · Rad: Geschwindigkeit · F zum Verlassen",
                ["hud.freecamHint"] = "F: freie Kamera für große Bereiche",
                ["hud.freecam.banner"] = "FREIE KAMERA · WASD+Maus fliegen (Rad: Geschwindigkeit) · Klick zum Formen · F zum Verlassen",
                ["hud.freecam.dist"] = "Ziel in {0} m",
                ["flash.freecam.on"] = "Freie Kamera: AN (F zum Verlassen, Rad = Geschwindigkeit)",
                ["flash.freecam.off"] = "Freie Kamera: AUS",
            });
            // The Russian and Ukrainian texts pair a key with its action using an em dash, where
            // the other blocks use a verb or a colon.
            Add(ModLanguage.Русский, new Dictionary<string, string>
            {
                ["key.freecam"] = "Свободная камера",
                ["hud.freecam"] = "СВОБОДНАЯ КАМЕРА · WASD — полёт · колесо: скорость · F — выход",
                ["hud.freecamHint"] = "F: свободная камера для больших зон",
                ["hud.freecam.banner"] = "СВОБОДНАЯ КАМЕРА · WASD+мышь — полёт (колесо: скорость) · клик — лепить · F — выход",
                ["hud.freecam.dist"] = "цель на {0} м",
                ["flash.freecam.on"] = "Свободная камера: ВКЛ (F — выход, колесо = скорость)",
                ["flash.freecam.off"] = "Свободная камера: ВЫКЛ",
            });
            // The Traditional Chinese block below shares most of this wording, but it uses its own
            // characters and writes the distance unit as 公尺 instead of 米, so the two cannot share
            // one dictionary.
            Add(ModLanguage.中文, new Dictionary<string, string>
            {
                ["key.freecam"] = "自由相机",
                ["hud.freecam"] = "自由相机 · WASD 飞行 · 滚轮：速度 · F 退出",
                ["hud.freecamHint"] = "F：大片区域请用自由相机",
                ["hud.freecam.banner"] = "自由相机 · WASD+鼠标飞行（滚轮: 速度）· 点击塑造 · F 退出",
                ["hud.freecam.dist"] = "目标 {0} 米",
                ["flash.freecam.on"] = "自由相机：开（F 退出，滚轮 = 速度）",
                ["flash.freecam.off"] = "自由相机：关",
            });
            Add(ModLanguage.繁體中文, new Dictionary<string, string>
            {
                ["key.freecam"] = "自由相機",
                ["hud.freecam"] = "自由相機 · WASD 飛行 · 滾輪：速度 · F 離開",
                ["hud.freecamHint"] = "F：大片區域請用自由相機",
                ["hud.freecam.banner"] = "自由相機 · WASD+滑鼠飛行（滾輪: 速度）· 點擊塑造 · F 離開",
                ["hud.freecam.dist"] = "目標 {0} 公尺",
                ["flash.freecam.on"] = "自由相機：開（F 離開，滾輪 = 速度）",
                ["flash.freecam.off"] = "自由相機：關",
            });
            // The Japanese and Korean distance strings keep a Latin m after {0}, while both
            // Chinese blocks spell the unit out.
            Add(ModLanguage.日本語, new Dictionary<string, string>
            {
                ["key.freecam"] = "フリーカメラ",
                ["hud.freecam"] = "フリーカメラ · WASD で飛行 · ホイール：速度 · F で終了",
                ["hud.freecamHint"] = "F：広い範囲はフリーカメラ",
                ["hud.freecam.banner"] = "フリーカメラ · WASD+マウスで飛行（ホイール: 速度）· クリックで成形 · F で終了",
                ["hud.freecam.dist"] = "対象まで {0} m",
                ["flash.freecam.on"] = "フリーカメラ：ON（F で終了、ホイール = 速度）",
                ["flash.freecam.off"] = "フリーカメラ：OFF",
            });
            Add(ModLanguage.한국어, new Dictionary<string, string>
            {
                ["key.freecam"] = "자유 카메라",
                ["hud.freecam"] = "자유 카메라 · WASD 비행 · 휠: 속도 · F 종료",
                ["hud.freecamHint"] = "F: 넓은 지역엔 자유 카메라",
                ["hud.freecam.banner"] = "자유 카메라 · WASD+마우스 비행 (휠: 속도) · 클릭하여 다듬기 · F 종료",
                ["hud.freecam.dist"] = "대상 {0} m",
                ["flash.freecam.on"] = "자유 카메라: 켜짐 (F 종료, 휠 = 속도)",
                ["flash.freecam.off"] = "자유 카메라: 꺼짐",
            });
            Add(ModLanguage.Polski, new Dictionary<string, string>
            {
                ["key.freecam"] = "Wolna kamera",
                ["hud.freecam"] = "WOLNA KAMERA · WASD lot · kółko: prędkość · F wyjście",
                ["hud.freecamHint"] = "F: wolna kamera dla dużych obszarów",
                ["hud.freecam.banner"] = "WOLNA KAMERA · WASD+mysz lot (kółko: prędkość) · klik, aby kształtować · F wyjście",
                ["hud.freecam.dist"] = "cel w odległości {0} m",
                ["flash.freecam.on"] = "Wolna kamera: WŁ (F wyjście, kółko = prędkość)",
                ["flash.freecam.off"] = "Wolna kamera: WYŁ",
            });
            // The banner keeps the same order as the other blocks: fly controls, speed on the
            // wheel, click to sculpt, then F to leave.
            Add(ModLanguage.Português, new Dictionary<string, string>
            {
                ["key.freecam"] = "Câmera livre",
                ["hud.freecam"] = "CÂMERA LIVRE · WASD voa · roda: velocidade · F sair",
                ["hud.freecamHint"] = "F: câmera livre para áreas grandes",
                ["hud.freecam.banner"] = "CÂMERA LIVRE · WASD+rato voa (roda: velocidade) · clique para esculpir · F sair",
                ["hud.freecam.dist"] = "alvo a {0} m",
                ["flash.freecam.on"] = "Câmera livre: ON (F sair, roda = velocidade)",
                ["flash.freecam.off"] = "Câmera livre: OFF",
            });
            Add(ModLanguage.Türkçe, new Dictionary<string, string>
            {
                ["key.freecam"] = "Serbest kamera",
                ["hud.freecam"] = "SERBEST KAMERA · WASD uçar · tekerlek: hız · F çıkış",
                ["hud.freecamHint"] = "F: büyük alanlar için serbest kamera",
                ["hud.freecam.banner"] = "SERBEST KAMERA · WASD+fare uçar (tekerlek: hız) · şekillendirmek için tıkla · F çıkış",
                ["hud.freecam.dist"] = "hedef {0} m",
                ["flash.freecam.on"] = "Serbest kamera: AÇIK (F çıkış, tekerlek = hız)",
                ["flash.freecam.off"] = "Serbest kamera: KAPALI",
            });
            Add(ModLanguage.Українська, new Dictionary<string, string>
            {
                ["key.freecam"] = "Вільна камера",
                ["hud.freecam"] = "ВІЛЬНА КАМЕРА · WASD — політ · колесо: швидкість · F — вихід",
                ["hud.freecamHint"] = "F: вільна камера для великих зон",
                ["hud.freecam.banner"] = "ВІЛЬНА КАМЕРА · WASD+миша — політ (колесо: швидкість) · клік — ліпити · F — вихід",
                ["hud.freecam.dist"] = "ціль за {0} м",
                ["flash.freecam.on"] = "Вільна камера: УВІМК (F — вихід, колесо = швидкість)",
                ["flash.freecam.off"] = "Вільна камера: ВИМК",
            });
            // Italian closes the list. A language added later needs its own Add call carrying all
            // seven keys, and its hud.freecam.dist text needs its own {0} slot.
            Add(ModLanguage.Italiano, new Dictionary<string, string>
            {
                ["key.freecam"] = "Camera libera",
                ["hud.freecam"] = "CAMERA LIBERA · WASD vola · rotella: velocità · F per uscire",
                ["hud.freecamHint"] = "F: camera libera per aree grandi",
                ["hud.freecam.banner"] = "CAMERA LIBERA · WASD+mouse per volare (rotella: velocità) · clic per modellare · F per uscire",
                ["hud.freecam.dist"] = "obiettivo a {0} m",
                ["flash.freecam.on"] = "Camera libera: ON (F per uscire, rotella = velocità)",
                ["flash.freecam.off"] = "Camera libera: OFF",
            });
        }
    }
}
