/*
 * Builds the text tables that the partial class Loc keeps, once, inside its static constructor. A
 * local dictionary maps each dot-separated key to a two-element array, with the Spanish text first
 * and the English text second, and is then published as s_texts. Next, s_extra is created, keyed
 * by ModLanguage, and each language gets a dictionary mapping keys to one translated string. This
 * constructor gives those language tables only short labels such as tab names, operations, shapes
 * and HUD words, not the long help bodies or messages. ExtraTexts, ExtraHelp and ExtraFreeCam run
 * last, after both fields are assigned.
 */
using System;
using System.Collections.Generic;

namespace TerrainForge
{
    internal static partial class Loc
    {
        /// <summary>
        /// The runtime runs a static constructor exactly once, before the first access to any
        /// static member of Loc, so every entry below exists before any code can read the tables.
        /// If any statement here throws, type initialization fails and each later use of Loc raises
        /// TypeInitializationException. Plain string literals assigned through dictionary indexers
        /// cannot throw, and that keeps this path from failing. The constructor has no parameters
        /// and no access modifier, so no code can call it directly.
        /// </summary>
        static Loc()
        {
            // The table is filled in a local and assigned to s_texts only after the last entry is
            // added, so the field never holds a half-built table. Every array here holds exactly
            // two strings, Spanish at index 0 and English at index 1, but nothing checks that
            // length. Assigning through the indexer adds a key or silently replaces an earlier
            // value, so a repeated key would keep only the later pair and raise no error. The
            // default string comparer is ordinal and case-sensitive, so "key.radiusUp" and
            // "key.radiusup" would be two separate keys.
            Dictionary<string, string[]> d = new Dictionary<string, string[]>();
            // Tab captions, written in upper case in both languages. The key suffixes (keys, help,
            // settings, tool, advanced, stamps) are the stable identifiers, and the visible text
            // can change without touching any code that looks a caption up by key.
            d["tab.keys"] = new string[] { "ATAJOS", "CONTROLS" };
            d["tab.help"] = new string[] { "GUÍA", "GUIDE" };
            d["tab.settings"] = new string[] { "OPCIONES", "OPTIONS" };
            d["tab.tool"] = new string[] { "BROCHA", "BRUSH" };
            // The captions do not echo their key names. The advanced tab reads SAVED / GUARDADOS
            // and the stamps tab reads COPY/PASTE, so searching the code for the visible caption
            // will not find the key.
            d["tab.advanced"] = new string[] { "GUARDADOS", "SAVED" };
            // tab.stamps has no entry in any of the per-language tables this constructor builds,
            // while the other five tab captions do.
            d["tab.stamps"] = new string[] { "COPIAR/PEGAR", "COPY/PASTE" };

            // One-sentence introductions, one per tab. Each uses the same suffix as the matching
            // tab.* caption, so a tab's intro key follows from its caption key by changing the
            // prefix. None of the per-language tables in this constructor hold tabintro.* keys.
            d["tabintro.tool"] = new string[] { "Define qué hace la brocha y cómo afecta el terreno.",
                "Choose the brush operation, shape, and terrain effect." };
            d["tabintro.keys"] = new string[] { "Cambia los atajos: selecciona una acción y pulsa la nueva tecla.",
                "Change shortcuts: select an action, then press its new key." };
            d["tabintro.advanced"] = new string[] { "Guarda y recupera perfiles, stamps y copias del terreno.",
                "Save and restore brush profiles, stamps, and terrain backups." };
            d["tabintro.settings"] = new string[] { "Ajusta la herramienta, la vista y las reglas del servidor.",
                "Configure the tool, display, and server rules." };
            // The stamps intro is the only tab intro that has two sentences. It describes the full
            // copy, preview, paste cycle and then the save/load option, in the same order as the
            // help.stamp.b body further down.
            d["tabintro.stamps"] = new string[] { "Copia terreno, coloca una vista previa y pega el resultado. También puedes guardar y cargar stamps.",
                "Copy terrain, position a preview, and paste it. You can also save and load stamps." };
            d["tabintro.help"] = new string[] { "Guía rápida para usar TerrainForge.",
                "A quick guide to using TerrainForge." };
            // set.search is a single-word label that no per-language table in this constructor
            // overrides. btn.get and key.give have near-identical wording but are separate keys,
            // so the button and the keybinding row can be reworded independently.
            d["set.search"] = new string[] { "Buscar", "Search" };
            d["btn.close"] = new string[] { "Cerrar", "Close" };
            d["btn.get"] = new string[] { "Obtener la herramienta", "Get the tool" };
            // Caption for a support menu entry that names the service in both languages. The array
            // holds only display text and no address.
            d["menu.coffee"] = new string[] { "Apoyar TerrainForge en Cafecito", "Support TerrainForge on Cafecito" };
            // Two rebinding hints: the idle one tells the user to click an action and then press
            // the new key. The capture one promises that a key or a mouse button is accepted and
            // that Esc cancels. That promise holds only while the input capture treats Esc as
            // cancel and not as a binding, so the text and that behaviour must change together.
            d["keys.hint.idle"] = new string[] { "Haz click en una tecla y luego pulsa la nueva.",
                "Click a key, then press the new one." };
            d["keys.hint.capture"] = new string[] { "Pulsa una tecla o boton del raton...   (Esc cancela)",
                "Press a key or mouse button...   (Esc cancels)" };
            // Placeholder text drawn inside angle brackets while a key is awaited. It has no
            // format items, so it can be shown as is in both languages.
            d["keys.press"] = new string[] { "< pulsa una tecla... >", "< press a key... >" };

            // Action names for the keybinding list. "(hold)" / "(mantener)" marks the two actions
            // that are described as press-and-hold: Apply and the radial menu. Every per-language
            // table in this constructor overrides these labels.
            d["key.apply"] = new string[] { "Aplicar (mantener)", "Apply (hold)" };
            d["key.radiusUp"] = new string[] { "Subir radio", "Radius up" };
            d["key.radiusDown"] = new string[] { "Bajar radio", "Radius down" };
            d["key.cycleOp"] = new string[] { "Cambiar operacion", "Cycle operation" };
            d["key.cycleShape"] = new string[] { "Cambiar forma", "Cycle shape" };
            d["key.cyclePaint"] = new string[] { "Cambiar pintura", "Cycle paint" };
            // The "(mod.)" suffix marks this binding as a modifier. The controls help names Shift
            // for it and states that a height set by the eyedrop key takes precedence over it for
            // Flatten.
            d["key.aimMod"] = new string[] { "Nivelar a tus pies (mod.)", "Level to feet (mod.)" };
            d["key.undo"] = new string[] { "Deshacer", "Undo" };
            d["key.redo"] = new string[] { "Rehacer", "Redo" };
            // Eyedrop label. The controls help describes the resulting height as sticky: Flatten
            // keeps using it until it is released, which the flash.picked and flash.released
            // messages report.
            d["key.eyedrop"] = new string[] { "Fijar altura (eyedrop)", "Fix height (eyedrop)" };
            // The +0.1m and -0.1m step sizes exist only as text in these two labels and in each
            // per-language copy, which repeat "+0.1 m" and "-0.1 m". Nothing in this table is tied
            // to the step the key really applies, so changing that step means editing every one of
            // these strings.
            d["key.heightAdjustUp"] = new string[] { "Subir altura fija (+0.1m)", "Increase fixed height (+0.1m)" };
            d["key.heightAdjustDown"] = new string[] { "Bajar altura fija (-0.1m)", "Decrease fixed height (-0.1m)" };
            d["key.rampMode"] = new string[] { "Modo de rampa", "Ramp mode" };
            // Radial menu bindings. Only key.radial has per-language entries in this constructor;
            // key.radialTools, key.radialConfirm and key.radialCancel appear only in the
            // Spanish/English table.
            d["key.radial"] = new string[] { "Menú radial (mantener)", "Radial menu (hold)" };
            d["key.radialTools"] = new string[] { "Cambiar página del wheel", "Switch radial page" };
            d["key.radialConfirm"] = new string[] { "Confirmar selección del wheel", "Confirm radial selection" };
            d["key.radialCancel"] = new string[] { "Cancelar wheel", "Cancel radial menu" };
            // Titles for the two radial pages, operations and tools. The tools title uses the same
            // word as the key.radialTools label that switches to it.
            d["radial.page.ops"] = new string[] { "OPERACIONES", "OPERATIONS" };
            d["radial.page.tools"] = new string[] { "HERRAMIENTAS", "TOOLS" };
            // Entries on the radial tools page. Undo and redo repeat the words of key.undo and
            // key.redo but are their own keys. prev and next step through the stamp history, like
            // key.cycleStampBack and key.cycleStamp.
            d["radial.tool.copy"] = new string[] { "Copiar terreno", "Copy terrain" };
            d["radial.tool.paste"] = new string[] { "Pegar terreno", "Paste terrain" };
            d["radial.tool.undo"] = new string[] { "Deshacer", "Undo" };
            d["radial.tool.redo"] = new string[] { "Rehacer", "Redo" };
            d["radial.tool.prev"] = new string[] { "Stamp anterior", "Previous stamp" };
            d["radial.tool.next"] = new string[] { "Stamp siguiente", "Next stamp" };
            // The items {0} to {3} stand next to release, tools, confirm and cancel, so this text
            // expects four key names in that order. Formatted with string.Format and "Q", "Tab",
            // "Enter", "Esc", the English reads "Release Q: apply · Tab: tools · Enter: confirm ·
            // Esc: cancel". The per-language radial.hint strings have no format items, and
            // string.Format ignores surplus arguments, so they come out unchanged.
            d["radial.hint"] = new string[] { "Soltar {0}: aplicar · {1}: herramientas · {2}: confirmar · {3}: cancelar", "Release {0}: apply · {1}: tools · {2}: confirm · {3}: cancel" };
            // Cancel caption inside the radial menu. It is a separate key from key.radialCancel,
            // which names the binding, so the on-screen word and the keybinding row can differ.
            d["radial.cancel"] = new string[] { "Cancelar", "Cancel" };
            d["key.give"] = new string[] { "Obtener herramienta", "Get tool" };
            // key.menu names the binding that opens this window. tut.2 mentions F5 for it as
            // literal text, and that text does not change when the binding is changed.
            d["key.menu"] = new string[] { "Abrir este menu", "Open this menu" };

            // Undo-history heading. The controls help says history depth is set on the KEYS tab
            // and that 0 turns history off and clears what is stored.
            d["hist.title"] = new string[] { "Historial de deshacer (pasos guardados)", "Undo history (stored steps)" };
            // The 0-500 range is only text in this label. Nothing in this table enforces it, so
            // the label and whatever bounds the value must be kept in step by hand.
            d["hist.exact"] = new string[] { "Exacto (0-500):", "Exact (0-500):" };
            // Going by the words around them, {0} is the undo count and {1} the redo count. With
            // 12 and 3 the English reads "Stored: undo 12  ·  redo 3". The two spaces on each side
            // of the middle dot are part of both strings.
            d["hist.saved"] = new string[] { "Guardados: deshacer {0}  ·  rehacer {1}", "Stored: undo {0}  ·  redo {1}" };

            // Headings whose parenthetical tells the user how to interact: click the brush line to
            // change it, drag the size sliders.
            d["set.brush"] = new string[] { "Brocha (click para cambiar)", "Brush (click to change)" };
            d["set.sizes"] = new string[] { "Tamaños (arrastrar)", "Sizes (drag)" };

            // Section headings on the settings tab. set.vanilla is the same word in both languages
            // and is kept as "Vanilla" in every per-language table too. set.server says server
            // values win on clients, which help.mp.b spells out.
            d["set.tool"] = new string[] { "Herramienta", "Tool" };
            d["set.view"] = new string[] { "Vista", "View" };
            d["set.vanilla"] = new string[] { "Vanilla", "Vanilla" };
            d["set.server"] = new string[] { "Servidor (manda a los clientes)", "Server (wins on clients)" };
            d["set.general"] = new string[] { "General", "General" };

            // Labels for single settings controls: tint toggle, tool color, operation, shape,
            // paint, ramp mode, smooth mode and language, followed by the numeric sliders. Among
            // these, only set.tool and set.language get per-language entries in this constructor.
            d["set.tooltint"] = new string[] { "Teñir la herramienta", "Tint the tool" };
            d["set.toolcolor"] = new string[] { "Color de la herramienta", "Tool color" };
            d["set.operation"] = new string[] { "Operación", "Operation" };
            d["set.shape"] = new string[] { "Forma", "Shape" };
            d["set.paint"] = new string[] { "Pintura", "Paint" };
            d["set.rampmode"] = new string[] { "Modo rampa", "Ramp mode" };
            d["set.smoothmode"] = new string[] { "Modo smooth", "Smooth mode" };
            d["set.language"] = new string[] { "Idioma", "Language" };
            // Radius and softness slider labels. The help texts describe radius as the width for
            // Ramp and Line and say softness softens only a ramp's side edges, so these two labels
            // cover several meanings.
            d["set.radius"] = new string[] { "Radio", "Radius" };
            d["set.softness"] = new string[] { "Suavidad", "Softness" };
            d["set.angle"] = new string[] { "Ángulo rampa", "Ramp angle" };
            // The unit (m) is written into the label, as it is in set.shoreoffset. Any change of
            // unit means changing these strings in both languages, since nothing here formats a
            // unit.
            d["set.raisedelta"] = new string[] { "Subir/bajar (m)", "Raise/lower (m)" };
            d["set.paintstrength"] = new string[] { "Fuerza pintura", "Paint strength" };
            // Both languages name Raise/Lower in this label, which ties this falloff to those two
            // operations in the user's eyes. The shore operation has its own falloff set
            // (shorefalloff.* below).
            d["set.falloff"] = new string[] { "Caída Raise/Lower", "Raise/Lower falloff" };
            d["set.falloffpower"] = new string[] { "Intensidad de caída", "Falloff strength" };
            // Shore settings. set.shoreoffset says "above water" in metres, which matches
            // help.ops.b: Shore flattens toward the water level plus a margin.
            d["set.shorefalloff"] = new string[] { "Caída de costa", "Shore falloff" };
            d["set.shoreoffset"] = new string[] { "Costa sobre agua (m)", "Shore above water (m)" };
            // Ramp tool heading and width label. The hint below says the radius is the ramp width,
            // so set.ramp.width and set.radius can refer to the same value.
            d["set.ramp.tools"] = new string[] { "Herramientas de rampa", "Ramp tools" };
            d["set.ramp.width"] = new string[] { "Ancho de rampa", "Ramp width" };
            // Hint covering the three ramp modes. The text states rules: fixed angle uses B only
            // for direction and length, connected mode needs three or more points and two Apply
            // presses, and the radius gives the width. It stays true only while the ramp handling
            // keeps those rules.
            d["set.ramp.hint"] = new string[] {
                "Dos puntos: marca A y B. Ángulo fijo: B define dirección y longitud. Conectada: marca 3 o más puntos para trazar una rampa continua; pulsa Aplicar dos veces para crearla. Radio = ancho.",
                "Two-Point: mark A and B. Fixed Angle: B sets direction and length. Connected: mark 3 or more points for one continuous ramp; press Apply twice to build it. Radius = width." };
            // Copy/paste hint for the settings area. It sends the user to the HUD for the next
            // step, which the hud.copy.* prompts below supply one state at a time.
            d["set.copy.hint"] = new string[] {
                "En Copiar/Pegar, marca el área con Aplicar. El HUD te indica el siguiente paso; usa la pestaña Copiar/Pegar para previsualizar y colocar el terreno.",
                "In Copy/Paste, mark the area with Apply. The HUD shows the next step; use the Copy/Paste tab to preview and place terrain." };
            // Fixed-height editor: a label with unit and trailing colon, then the set and release
            // buttons. The outcomes are reported by flash.picked and flash.released.
            d["set.fixedheight"] = new string[] { "Altura fija (m):", "Fixed height (m):" };
            d["set.fix"] = new string[] { "Fijar", "Fix" };
            d["set.release"] = new string[] { "Liberar", "Release" };
            // Snapshot list heading and its empty-list row. The parentheses set the empty text
            // apart from real snapshot names.
            d["set.snapshots"] = new string[] { "Snapshots de terreno (backup)", "Terrain snapshots (backup)" };
            d["set.snapshotempty"] = new string[] { "(sin snapshots guardados)", "(no saved snapshots)" };
            // {0} is the snapshot name and {1} a tile count. With "Backup" and 4, the English
            // reads "Snapshot saved: Backup (4 tiles)." The Spanish counts "zonas" for the same
            // number.
            d["snap.saved"] = new string[] { "Snapshot guardado: {0} ({1} zonas).", "Snapshot saved: {0} ({1} tiles)." };
            // This message states that snapshots are taken from the edit history, so with no edits
            // in history there is nothing to save.
            d["snap.empty"] = new string[] { "Nada que guardar: no hay ediciones en el historial.", "Nothing to save: no edits in history." };
            d["snap.loaded"] = new string[] { "Snapshot cargado: {0}.", "Snapshot loaded: {0}." };
            // {0} is a count of tiles. With 3 the English reads "Loaded terrain missing in 3
            // tile(s): import near the place." The "(s)" and "zona(s)" forms cover one and many in
            // a single string, so no plural rule is needed.
            d["snap.missing"] = new string[] { "Sin terreno cargado en {0} zona(s): importa cerca del lugar.", "Loaded terrain missing in {0} tile(s): import near the place." };
            // A single message covers both a malformed file and an incompatible version, so the
            // user cannot tell the two apart from this text.
            d["snap.badfile"] = new string[] { "Archivo inválido o versión incompatible.", "Invalid file or incompatible version." };
            // {0} takes the error text as given, so its language is whatever the source of the
            // error produced, not the selected one.
            d["snap.ioerror"] = new string[] { "Error de archivo: {0}", "File error: {0}" };
            // The limit message gives no number. The user learns the cap only by reaching it.
            d["snap.max"] = new string[] { "Máximo de snapshots alcanzado, borra alguno.", "Snapshot limit reached, delete one." };
            d["snap.badname"] = new string[] { "Nombre inválido.", "Invalid name." };

            // View toggles: the preview outline, the guide rings, and the two heatmaps. The
            // heatmaps also have bindings (key.slopeHeatmap, key.heightHeatmap).
            d["set.preview"] = new string[] { "Vista previa", "Preview" };
            d["set.guides"] = new string[] { "Guías", "Guides" };
            d["set.slopeheatmap"] = new string[] { "Mapa de pendiente", "Slope heatmap" };
            d["set.heightheatmap"] = new string[] { "Mapa de altura", "Height heatmap" };
            // The label lists both dust and sound, so one switch covers both effects.
            d["set.effects"] = new string[] { "Efectos (polvo+sonido)", "Effects (dust+sound)" };
            // General switches. The 8 m figure in set.deltalimit is the same one cited in
            // help.what.b and help.mp.b; all three would need editing together if the limit were
            // described differently.
            d["set.autogive"] = new string[] { "Dar herramienta al entrar", "Give tool on enter" };
            d["set.nocost"] = new string[] { "Sin costo de construcción", "No build cost" };
            d["set.protected"] = new string[] { "Ignorar zonas protegidas", "Ignore protected zones" };
            d["set.deltalimit"] = new string[] { "Pasar el límite +-8 m", "Bypass the +-8 m limit" };
            // The "Server:" prefix marks these two switches as part of the section that set.server
            // heads. help.mp.b names the matching config entries AllowTerrainEdits and
            // AdminOnlyEdits.
            d["set.allow"] = new string[] { "Server: permitir edición", "Server: allow editing" };
            d["set.adminonly"] = new string[] { "Server: solo admins", "Server: admins only" };

            // Profile section strings. set.profilesave and set.profileload are buttons, and
            // set.profilename labels the text field they use.
            d["set.profiles"] = new string[] { "Perfiles (guardar/cargar brocha)", "Profiles (save/load brush)" };
            d["set.profilesave"] = new string[] { "Guardar perfil", "Save profile" };
            d["set.keybinds"] = new string[] { "Atajos", "Keybinds" };
            // Reset button label. Its result message is keys.resetdone further down.
            d["set.resetkeys"] = new string[] { "Restablecer atajos", "Reset keybinds" };
            // Stamp section heading. The text in both languages names copy, paste and save, which
            // is the scope of the stamps tab.
            d["set.stamps"] = new string[] { "Stamps (copiar/pegar y guardar terreno)", "Stamps (copy/paste and save terrain)" };
            // Paste flow instructions: start the preview, aim, press Paste again to confirm, Esc
            // cancels. Line, Rectangle and Polygon need the area marked with Apply first.
            // Ctrl+Shift+V is literal text and not a format item, so it does not follow a
            // rebinding.
            d["stamp.workflow"] = new string[] {
                "Apunta a la zona y pulsa Copiar terreno. Para pegar, inicia la vista previa, mueve la mira y vuelve a pulsar Pegar terreno (o Ctrl+Shift+V) para confirmar; Esc cancela. En Línea, Rectángulo y Polígono, marca primero el área con Aplicar.",
                "Aim at an area and choose Copy terrain. To paste, start the preview, aim at the destination, then choose Paste terrain again (or press Ctrl+Shift+V) to confirm; Esc cancels. For Line, Rectangle, and Polygon shapes, mark the area with Apply first." };
            // {0} and {1} read as position and capacity. With 3 and 10 the English reads
            // "Clipboard: 3/10". help.stamp.b states that the clipboard keeps up to 10 stamps.
            d["stamp.clipboard"] = new string[] { "Portapapeles: {0}/{1}", "Clipboard: {0}/{1}" };
            // Name labels for the profile and stamp text fields, each ending with a colon because
            // the field follows on the same row.
            d["set.profilename"] = new string[] { "Nombre:", "Name:" };
            d["set.stampname"] = new string[] { "Nombre stamp:", "Stamp name:" };
            d["set.stampsave"] = new string[] { "Guardar stamp", "Save stamp" };
            d["set.stampload"] = new string[] { "Cargar stamp:", "Load stamp:" };
            d["set.stamploadbtn"] = new string[] { "Cargar al portapapeles", "Load to clipboard" };
            // The Ctrl+Shift+C shortcut is written into this text, like the one in hud.stampEmpty,
            // and does not track the current binding.
            d["set.stampnoclip"] = new string[] { "No hay stamp en el portapapeles. Copiá con Ctrl+Shift+C.", "No stamp on the clipboard. Copy with Ctrl+Shift+C." };
            d["set.stampempty"] = new string[] { "(sin stamps guardados)", "(no saved stamps)" };
            // Stamp tool choice and its four options. help.stamp.b says this choice decides which
            // tool allows copy/paste: TerrainForge, the pickaxe, or any. stamptool.main ties it to
            // whatever the brush uses.
            d["set.stamptool"] = new string[] { "Herramienta stamp", "Stamp tool" };
            d["stamptool.main"] = new string[] { "Igual a brocha", "Same as brush" };
            d["stamptool.any"] = new string[] { "Cualquiera", "Any" };
            d["stamptool.pickaxe"] = new string[] { "Pico", "Pickaxe" };
            d["stamptool.rod"] = new string[] { "Varita TerrainForge", "TerrainForge Rod" };
            d["set.profileload"] = new string[] { "Cargar", "Load" };
            d["set.profileempty"] = new string[] { "(sin perfiles guardados)", "(no saved profiles)" };

            // The five brush shapes. help.controls.b lists the same set and says Line and
            // Rectangle take two Apply presses and the polygon closes with a double press after
            // three or more points.
            d["shape.circle"] = new string[] { "Círculo", "Circle" };
            d["shape.square"] = new string[] { "Cuadrado", "Square" };
            d["shape.line"] = new string[] { "Línea", "Line" };
            d["shape.rect"] = new string[] { "Rectángulo", "Rectangle" };
            d["shape.poly"] = new string[] { "Polígono", "Polygon" };
            // Smooth modes. The HUD words hud.avg, hud.bumps and hud.dips further down cover the
            // same three cases.
            d["smooth.full"] = new string[] { "Completo", "Full" };
            d["smooth.bumps"] = new string[] { "Solo lomos", "Bumps only" };
            d["smooth.dips"] = new string[] { "Solo hoyos", "Dips only" };
            // Ramp mode names. The English rampmode.path reads "Connected path" while the Spanish
            // reads "Conectada", and both are the same mode as the "senda" / "PATH" HUD texts.
            d["rampmode.two"] = new string[] { "Dos puntos", "Two-point" };
            d["rampmode.fixed"] = new string[] { "Ángulo fijo", "Fixed angle" };
            d["rampmode.path"] = new string[] { "Conectada", "Connected path" };
            // flash.rampmode.path has no format item, whereas flash.rampmode.fixed further down
            // puts the angle in {0}. A caller can pass the angle to either and the path text
            // simply ignores it under string.Format.
            d["flash.rampmode.path"] = new string[] { "Modo de rampa: conectada", "Ramp mode: connected path" };
            // Falloff curve names for Raise/Lower, which the per-language tables also translate.
            d["falloff.pointy"] = new string[] { "Punta", "Pointy" };
            d["falloff.flat"] = new string[] { "Plano", "Flat" };
            d["falloff.smooth"] = new string[] { "Suave", "Smooth" };
            d["falloff.linear"] = new string[] { "Lineal", "Linear" };
            // Shore falloff uses the same four words under separate keys, in a different order.
            // That lets the shore list be reworded on its own. No per-language table in this
            // constructor has shorefalloff.* keys.
            d["shorefalloff.linear"] = new string[] { "Lineal", "Linear" };
            d["shorefalloff.smooth"] = new string[] { "Suave", "Smooth" };
            d["shorefalloff.flat"] = new string[] { "Plano", "Flat" };
            d["shorefalloff.pointy"] = new string[] { "Punta", "Pointy" };
            // {0} takes a curve name. With the English falloff.smooth text it reads "Falloff:
            // Smooth".
            d["hud.flash.falloff"] = new string[] { "Caída: {0}", "Falloff: {0}" };

            // Flash texts for switching operation, with the prefix "Op:" / "Operación:".
            // key.op.snow says "Paint: snow" instead, which matches help.ops.b listing DeepSnow
            // under Paint.
            d["key.op.flatten"] = new string[] { "Operación: Aplanar", "Op: Flatten" };
            d["key.op.raise"] = new string[] { "Operación: Subir", "Op: Raise" };
            d["key.op.lower"] = new string[] { "Operación: Bajar", "Op: Lower" };
            d["key.op.smooth"] = new string[] { "Operación: Suavizar", "Op: Smooth" };
            d["key.op.paint"] = new string[] { "Operación: Pintar", "Op: Paint" };
            d["key.op.restore"] = new string[] { "Operación: Restaurar", "Op: Restore" };
            d["key.op.ramp"] = new string[] { "Operación: Rampa", "Op: Ramp" };
            d["key.op.shore"] = new string[] { "Operación: Costa", "Op: Shore" };
            d["key.op.snow"] = new string[] { "Pintura: nieve", "Paint: snow" };
            // Stamp and profile bindings. key.pasteStamp states the two-press paste in its label,
            // the same rule the workflow text and HUD hint give.
            d["key.cycleProfile"] = new string[] { "Siguiente perfil", "Next profile" };
            d["key.copyStamp"] = new string[] { "Copiar zona de terreno (stamp)", "Copy terrain area (stamp)" };
            d["key.pasteStamp"] = new string[] { "Pegar zona de terreno (stamp, 2 pulsos)", "Paste terrain area (stamp, 2 clicks)" };
            d["key.cycleStamp"] = new string[] { "Siguiente stamp (historial)", "Next stamp (history)" };
            d["key.cycleStampBack"] = new string[] { "Stamp anterior (historial)", "Previous stamp (history)" };
            d["key.slopeHeatmap"] = new string[] { "Alternar mapa de pendiente", "Toggle slope heatmap" };
            d["key.heightHeatmap"] = new string[] { "Alternar mapa de altura", "Toggle height heatmap" };
            // {0} is a tile count. With 6 the English reads "Stamp copied: 6 tiles". The empty
            // flash covers a copy that produced nothing.
            d["flash.stamp.copied"] = new string[] { "Stamp copiado: {0} tiles", "Stamp copied: {0} tiles" };
            d["flash.stamp.empty"] = new string[] { "Stamp vacío: nada para copiar", "Stamp empty: nothing to copy" };
            // The preview flash lists the in-preview controls: click confirms, wheel rotates,
            // Shift+wheel scales, Esc cancels. They are written as literal text.
            d["flash.stamp.preview"] = new string[] { "Pegar stamp: click para confirmar, rueda=rotar, Shift+rueda=escalar, Esc=cancelar", "Paste stamp: click to confirm, wheel=rotate, Shift+wheel=scale, Esc=cancel" };
            d["flash.stamp.pasted"] = new string[] { "Stamp pegado", "Stamp pasted" };
            // {0} is inserted after "Stamp history:" as given, so its content depends entirely on
            // the caller.
            d["flash.stamp.cycled"] = new string[] { "Stamp historial: {0}", "Stamp history: {0}" };
            d["flash.stamp.noTool"] = new string[] { "Herramienta stamp no equipada", "Stamp tool not equipped" };

            // HUD stamp states: ready, empty, tool not equipped, plus a paste hint. The Ctrl+Shift
            // shortcuts are literal. Several per-language copies spell the modifier in the local
            // keyboard style (Maj, Umsch, Maiusc).
            d["hud.stampReady"] = new string[] { "STAMP LISTO", "STAMP READY" };
            d["hud.stampEmpty"] = new string[] { "STAMP vacío — Ctrl+Shift+C copia la zona", "STAMP empty — Ctrl+Shift+C copies the area" };
            d["hud.stampNoTool"] = new string[] { "herramienta stamp no equipada", "stamp tool not equipped" };
            d["hud.stampPasteHint"] = new string[] { "Ctrl+Shift+V pega (2 pulsos)", "Ctrl+Shift+V to paste (2 clicks)" };
            // Connected-path HUD and messages. {0} is a point count. With 4 the English reads
            // "PATH: 4 points (double-press closes)". msg.path.done takes the same count after the
            // path is applied.
            d["hud.path.idle"] = new string[] { "SENDA: marca puntos", "PATH: mark points" };
            d["hud.path.mark"] = new string[] { "SENDA: {0} puntos (doble pulso cierra)", "PATH: {0} points (double-press closes)" };
            d["hud.path"] = new string[] { "senda", "path" };
            d["msg.path.point"] = new string[] { "Senda: punto {0}. Doble pulso para cerrar y aplicar.", "Path: point {0}. Double-press to close and apply." };
            d["msg.path.done"] = new string[] { "Senda aplicada ({0} puntos).", "Path applied ({0} points)." };
            // The failure text names the missing-terrain case only.
            d["msg.path.fail"] = new string[] { "Senda: sin terreno en la zona.", "Path: no terrain in the area." };

            // Short operation names. op.copypaste has no per-language entry in this constructor,
            // while the other nine op.* keys all do.
            d["op.flatten"] = new string[] { "Aplanar", "Flatten" };
            d["op.raise"] = new string[] { "Subir", "Raise" };
            d["op.lower"] = new string[] { "Bajar", "Lower" };
            d["op.smooth"] = new string[] { "Suavizar", "Smooth" };
            d["op.paint"] = new string[] { "Pintar", "Paint" };
            d["op.copypaste"] = new string[] { "Copiar / Pegar", "Copy / Paste" };
            d["op.restore"] = new string[] { "Restaurar", "Restore" };
            d["op.ramp"] = new string[] { "Rampa", "Ramp" };
            d["op.shore"] = new string[] { "Costa", "Shore" };
            d["op.snow"] = new string[] { "Nieve", "Snow" };
            // HUD verbs for the snow paint. help.ops.b says holding Shift removes snow and
            // restores the original, which is what the clear text describes.
            d["hud.snow.put"] = new string[] { "poner nieve", "place snow" };
            d["hud.snow.clear"] = new string[] { "quitar nieve", "remove snow" };

            // Help sections come in pairs: a .t key holds the title and a .b key the body. The
            // per-language tables in this constructor carry only the .t titles.
            d["help.what.t"] = new string[] { "Que hace", "What it does" };
            // The body states the 8 m raise/lower limit that set.deltalimit refers to and says
            // edits persist in the world and replicate to other players.
            d["help.what.b"] = new string[] { "TerrainForge esculpe el terreno libremente: sube/baja mas de 8 m, suaviza, crea rampas, pinta y restaura, sin las ataduras del pico o la azada vanilla. Los cambios se guardan en el mundo y se replican a los demas jugadores.",
                "TerrainForge sculpts terrain freely: raise/lower beyond 8 m, smooth, build ramps, paint and restore, without pickaxe or vanilla hoe limits. Changes are saved in the world and replicated to other players." };

            d["help.tool.t"] = new string[] { "Herramienta", "Tool" };
            // The body uses "\n" to split bullets and \" to quote the Get tool label, so any
            // renderer must handle line breaks. The quoted labels match the English and Spanish
            // key.give text and must be edited together with it.
            d["help.tool.b"] = new string[] { "• 'TerrainForge Rod': la varita del mod (clon del martillo). Se te entrega automaticamente al entrar al mundo y se equipa sola; tambien podes obtenerla con la tecla \"Obtener herramienta\" o desde esta ventana.\n• Debe estar EQUIPADA para que la brocha funcione. Si el registro del objeto fallara, la brocha queda usable igual.",
                "• 'TerrainForge Rod': the mod's wand (a Hammer clone). It is handed out automatically when you enter the world and equips itself; you can also get it with the \"Get tool\" key or from this window.\n• It must be EQUIPPED for the brush to work. If item registration ever failed, the brush stays usable anyway." };

            // The title quotes the English and Spanish key.cycleOp labels word for word. They are
            // separate strings, so renaming that binding means editing this title too.
            d["help.ops.t"] = new string[] { "Operaciones  (cambiar con \"Cambiar operacion\" o el menú radial)", "Operations  (change with \"Cycle operation\" or the radial menu)" };
            // Operation reference. It states the rules each operation is expected to follow: Shift
            // levels to feet, Smooth crosses zone borders without seams, fixed-angle ramps use B
            // only for direction and length, and path ramps close on a double press after three or
            // more points. A behaviour change there leaves this text out of date.
            d["help.ops.b"] = new string[] { "• Flatten: aplana a la altura apuntada (mantene Shift para nivelar a tus pies).\n• Raise: sube el terreno.\n• Lower: baja el terreno.\n• Smooth: promedia cada punto con sus vecinos y suaviza el terreno de verdad (bordes, escalones y ruido). Mantenelo para suavizar mas (cruza los bordes entre zonas sin abrir la malla). En AJUSTES elegis Completo, Solo lomos o Solo hoyos. Con forma Linea suavizas a lo largo de un camino.\n• Shore: aplana hacia el nivel del agua + un margen (playa). Ideal para costas; el margen se ajusta en AJUSTES.\n• Ramp: marca un punto A y luego un punto B con la tecla Aplicar; se crea una rampa recta entre ambos que une las dos alturas. El ancho es el radio de la brocha y \"Softness\" suaviza solo los bordes laterales. Con \"Modo de rampa\" en angulo fijo, B solo da direccion y largo: la altura sigue el angulo (sube o baja segun donde apuntes). En modo senda marcas una curva A→B→C (doble pulso con 3+ puntos cierra) y la rampa la sigue suavizada.\n• Paint: pinta el terreno (Dirt, Cultivated, Paved, hierba/vegetacion...).\n• Restore: devuelve el terreno a su estado original.\n• Paint incluye DeepSnow (con Shift la quita y restaura el original).\n• Copiar/Pegar es un modo propio en la rueda Q para seleccionar un área y colocar sellos de terreno.",
                "• Flatten: levels to the aimed height (hold Shift to level to your feet).\n• Raise: raises terrain.\n• Lower: lowers terrain.\n• Smooth: averages each point with its neighbours and truly smooths terrain (edges, steps, noise). Hold to smooth more (crosses zone borders without opening seams). In SETTINGS choose Full, Bumps only or Dips only. With the Line shape you smooth along a path.\n• Shore: flattens toward the water level + a margin (beach). Ideal for coastlines; the margin is set in SETTINGS.\n• Ramp: mark point A then point B with the Apply key; a straight ramp joining both heights is built. Width is the brush radius and \"Softness\" softens only the side edges. With ramp \"Mode\" on fixed angle, B only sets direction and length: height follows the angle (up or down depending on your aim). In path mode you mark a curve A→B→C (double-press with 3+ points closes) and the ramp follows it smoothed.\n• Paint: paints terrain (Dirt, Cultivated, Paved, grass/vegetation...).\n• Restore: returns terrain to its original state.\n• Paint includes DeepSnow (hold Shift to remove it and restore the original).\n• Copy/Paste is a dedicated Q-wheel mode for selecting an area and placing terrain stamps." };

            d["help.controls.t"] = new string[] { "Controles", "Controls" };
            // Controls reference. It quotes several binding labels and literal shortcuts (Ctrl+Z,
            // Ctrl+Y, Shift+wheel, Alt with radius keys). It also states the 0.1 m fine step and
            // that history depth 0 disables and clears history; none of these are tied to settings
            // values.
            d["help.controls.b"] = new string[] { "• Mantener \"Aplicar\" para esculpir (en Ramp: cada pulsacion marca un punto A o B).\n• \"Subir/Bajar radio\" o Ctrl + rueda del raton: tamano de la brocha (en Ramp y Linea es el ancho).\n• \"Cambiar forma\": circulo, cuadrado, linea, rectangulo o poligono. Linea/Rectangulo se marcan con dos pulsos de Aplicar (A y B); el poligono suma un punto por pulso y se cierra con doble pulso (3+ puntos). Los bordes se suavizan segun Softness. Con estas formas no se muestra el anillo circular, solo el contorno que marques.\n• \"Cambiar pintura\": tipo de pintura.\n• \"Nivelar a tus pies\" (Shift): Flatten toma esa altura en vez de la apuntada.\n• \"Fijar altura\": copia la altura apuntada y Flatten la usa siempre hasta liberarla (gana a Shift). Tambien podes escribirla en AJUSTES.\n• \"Modo de rampa\": dos puntos, angulo fijo o senda. Con angulo fijo, Alt + teclas de radio (o rueda) ajusta los grados.\n• \"Modo ajuste\": la rueda cambia el radio sin mover la camara (congela zoom, hotbar y mapa mientras esta activo).\n• Con tope del servidor, el radio muestra \"(tope)\".\n• Shift + rueda (o teclas de radio) = ajuste fino del radio (0.1 m).\n• Las guias se ven grises cuando el servidor o un ward bloquean la edicion.\n• \"Menú radial\" (mantener): elige la operacion con el raton y solta para confirmar (Esc cancela).\n• El HUD (abajo a la derecha) muestra operacion, radio, forma y pintura actuales, mas una segunda linea con altura apuntada, objetivo y pendiente en grados.\n• \"Deshacer\" (Ctrl+Z) revierte la ultima aplicacion y \"Rehacer\" (Ctrl+Y) la recupera. La profundidad del historial se ajusta en la pestaña TECLAS (0 lo desactiva y borra lo guardado).\n• Al marcar líneas, rectángulos, polígonos y rampas verás medidas en vivo en el HUD (distancia, desnivel, ángulo, área).",
                "• Hold \"Apply\" to sculpt (in Ramp: each press marks point A or B).\n• \"Radius up/down\" or Ctrl + mouse wheel: brush size (in Ramp and Line it is the width).\n• \"Cycle shape\": circle, square, line, rectangle or polygon. Line/Rectangle are marked with two Apply presses (A and B); the polygon adds one point per press and closes on double-press (3+ points). Edges soften with Softness. With these shapes no round ring is shown, only the outline you mark.\n• \"Cycle paint\": paint type.\n• \"Level to feet\" (Shift): Flatten uses that height instead of the aimed one.\n• \"Fix height\": copies the aimed height and Flatten always uses it until released (wins over Shift). You can also type it in SETTINGS.\n• \"Ramp mode\": two-point, fixed angle or path. With fixed angle, Alt + radius keys (or wheel) adjust the degrees.\n• \"Adjust mode\": the wheel changes radius without moving the camera (freezes zoom, hotbar and map while active).\n• With a server cap, the radius shows \"(capped)\".\n• Shift + wheel (or radius keys) = fine radius adjust (0.1 m).\n• Guides look grey when the server or a ward blocks editing.\n• \"Radial menu\" (hold): pick the operation with the mouse and release to confirm (Esc cancels).\n• The HUD (bottom right) shows current operation, radius, shape and paint, plus a second line with aimed height, target and slope in degrees.\n• \"Undo\" (Ctrl+Z) reverts the last application and \"Redo\" (Ctrl+Y) recovers it. History depth is set in the KEYS tab (0 disables it and clears the stored steps).\n• While marking lines, rectangles, polygons and ramps you will see live measurements in the HUD (distance, rise, angle, area)." };

            d["help.preview.t"] = new string[] { "Vista previa", "Preview" };
            // The last bullet names a config path, Preview > ShowGuides, in English inside the
            // Spanish text as well, because it refers to a setting name and not to a phrase.
            d["help.preview.b"] = new string[] { "• La linea solida marca el borde real: donde se genera terreno.\n• Guias tenues alrededor (mismo color de cada operacion): zona de fuerza plena, radio maximo y distancia maxima de apuntado.\n• En Ramp, marca A y B y veras el corredor real (las dos lineas del ancho).\n• El borde se tiñe de rojo donde el terreno empina (guia de pendiente).\n• En Flatten/Shore veras un anillo al plano objetivo (marca de nivel).\n• Se pueden desactivar en la config (Preview > ShowGuides).",
                "• The solid line marks the real edge: where terrain is generated.\n• Faint guides around it (each operation's color): full-strength zone, maximum radius and maximum aim distance.\n• In Ramp, mark A and B to see the real corridor (both width lines).\n• The edge tints red where terrain gets steep (slope guide).\n• In Flatten/Shore you will see a ring at the target plane (level marker).\n• They can be disabled in the config (Preview > ShowGuides)." };

            d["help.stamp.t"] = new string[] { "Copiar / pegar terreno (stamps)", "Copy / paste terrain (stamps)" };
            // Stamp help. It fixes two numbers in text only: the polygon needs three or more
            // points before a double press copies, and the clipboard holds up to 10 stamps.
            d["help.stamp.b"] = new string[] { "• Copiar: elige Copiar/Pegar en la rueda Q. Rectángulo marca A y B con Aplicar; Línea marca sus extremos; Polígono suma vértices y copia con doble pulso tras 3+ puntos; Círculo/Cuadrado copian la huella de la brocha. Ctrl+Shift+C sigue el mismo flujo.\n• Pegar: pulsa Pegar terreno o Ctrl+Shift+V para iniciar la vista previa. Mueve la mira y vuelve a usar Pegar terreno/Ctrl+Shift+V para confirmar. Rueda = rotar, Shift+rueda = escalar, Esc cancela.\n• El portapapeles conserva hasta 10 stamps; los botones Anterior/Siguiente recorren el historial.\n• En esta misma pestaña puedes guardar stamps con nombre, cargar los guardados al portapapeles o borrarlos.\n• \"Herramienta stamp\" en OPCIONES elige qué herramienta permite copiar/pegar: TerrainForge, pico o cualquiera.",
                "• Copy: choose Copy/Paste from the Q wheel. Rectangle marks A and B with Apply; Line marks its endpoints; Polygon adds vertices and copies on a double-press after 3+ points; Circle/Square copy the brush footprint. Ctrl+Shift+C follows the same flow.\n• Paste: choose Paste terrain or press Ctrl+Shift+V to start the preview. Aim at the destination and choose Paste terrain/press Ctrl+Shift+V again to confirm. Wheel = rotate, Shift+wheel = scale, Esc cancels.\n• The clipboard keeps up to 10 stamps; Previous/Next cycle through them.\n• In the same tab, you can save named stamps, load saved ones to the clipboard, or delete them.\n• \"Stamp tool\" in OPTIONS selects which tool allows copy/paste: TerrainForge, pickaxe, or any." };

            d["help.mp.t"] = new string[] { "Multijugador", "Multiplayer" };
            // Config names such as UnlockDeltaLimit, RespectWards, RadiusCap and DeltaCap stay in
            // English in both languages because they name entries in the config file and must
            // match it exactly.
            d["help.mp.b"] = new string[] { "• El mod debe estar en el cliente Y en el servidor.\n• \"UnlockDeltaLimit\" debe estar activado tambien en el servidor; si no, el servidor recorta los cambios de mas de 8 m.\n• Radios muy grandes pueden desincronizar a clientes que no tengan el mod.\n• Autoridad del servidor: si el servidor tiene el mod, su seccion \"Server\" manda sobre los clientes (AllowTerrainEdits, AdminOnlyEdits). En servidores SIN el mod, tu config local sigue valiendo y la herramienta funciona para probar.\n• Con RespectWards activado no se edita dentro de wards ajenos.\n• RadiusCap/DeltaCap dejan al servidor imponer radio y desnivel maximos (se ven recortados en HUD y preview).",
                "• The mod must be on the client AND the server.\n• \"UnlockDeltaLimit\" must also be enabled on the server; otherwise the server clamps changes beyond 8 m.\n• Very large radii may desync clients without the mod.\n• Server authority: if the server runs the mod, its \"Server\" section rules over clients (AllowTerrainEdits, AdminOnlyEdits). On servers WITHOUT the mod, your local config still applies and the tool keeps working for testing.\n• With RespectWards on, editing inside other players' wards is blocked.\n• RadiusCap/DeltaCap let the server enforce maximum radius and delta (seen clamped in HUD and preview)." };

            d["help.save.t"] = new string[] { "Recargar / guardar", "Reload / save" };
            // Save behaviour as told to the user: bindings save on rebind, the settings tab saves
            // on menu close, and unnamed snapshots get date and time. The text says
            // SETTINGS/AJUSTES while the tab caption itself is OPTIONS/OPCIONES.
            d["help.save.b"] = new string[] { "Las teclas se guardan solas al reasignarlas. La pestaña AJUSTES edita todo en vivo (operacion, forma, pintura, modos, tamaños e interruptores) y se guarda al cerrar el menu. Todo vive tambien en el archivo de configuracion del mod (BepInEx/config). Los snapshots de terreno (copias de seguridad) se guardan y cargan en AJUSTES. Sin nombre se usa la fecha y hora.",
                "Keys save themselves when rebound. The SETTINGS tab edits everything live (operation, shape, paint, modes, sizes and switches) and saves when the menu closes. Everything also lives in the mod config file (BepInEx/config). Terrain snapshots (backups) are saved and loaded in SETTINGS. Empty names get date and time." };

            // Two-point ramp messages: A marked, A and B too close, built, and failed. The fail
            // text names two causes, points too short or no terrain, in a single message.
            d["msg.ramp.markA"] = new string[] { "Rampa: punto A marcado. Apunta al punto B y volve a pulsar aplicar.", "Ramp: point A marked. Aim at point B and press apply again." };
            d["msg.ramp.close"] = new string[] { "Rampa: los puntos A y B estan demasiado cerca.", "Ramp: points A and B are too close." };
            d["msg.ramp.doneAB"] = new string[] { "Rampa creada de A a B.", "Ramp created from A to B." };
            d["msg.ramp.fail"] = new string[] { "Rampa: no se pudo crear (puntos muy cortos o sin terreno).", "Ramp: could not be created (points too short or no terrain)." };
            // {0} is the angle in degrees, placed before the degree sign. With 30 the English
            // reads "Ramp 30° angle: point A marked. Aim the direction and press apply again."
            d["msg.ramp.fixmark"] = new string[] { "Rampa ángulo {0}°: punto A marcado. Apunta la dirección y volve a pulsar aplicar.", "Ramp {0}° angle: point A marked. Aim the direction and press apply again." };
            // Four items: {0} the angle, {1} a verb, {2} and {3} distances with the custom format
            // 0.0, which rounds to one decimal. Formatted with string.Format, 15, "rises", 2.64
            // and 9.87 give "15° ramp created (rises 2.6 m over 9.9 m)." Without a format provider
            // the current culture picks the decimal separator, so a comma culture gives "2,6".
            d["msg.ramp.fixdone"] = new string[] { "Rampa {0}° creada ({1} {2:0.0} m en {3:0.0} m).", "{0}° ramp created ({1} {2:0.0} m over {3:0.0} m)." };
            // The verbs here fit slot {1} of msg.ramp.fixdone in both languages: rises/drops,
            // sube/baja.
            d["msg.ramp.up"] = new string[] { "sube", "rises" };
            d["msg.ramp.down"] = new string[] { "baja", "drops" };
            // Line messages follow the same mark, too close, done, fail set as the ramp.
            d["msg.line.markA"] = new string[] { "Línea: punto A marcado. Apunta a B y volve a pulsar aplicar.", "Line: point A marked. Aim at B and press apply again." };
            d["msg.line.close"] = new string[] { "Línea: A y B estan demasiado cerca.", "Line: A and B are too close." };
            d["msg.line.done"] = new string[] { "Línea aplicada.", "Line applied." };
            d["msg.line.fail"] = new string[] { "Línea: sin terreno en la zona.", "Line: no terrain in the area." };
            d["msg.rect.markA"] = new string[] { "Rectángulo: esquina A marcada. Apunta a la esquina B y volve a pulsar.", "Rectangle: corner A marked. Aim at corner B and press again." };
            // The 1×1 m minimum is only text in both languages. The multiplication sign is the
            // Unicode × character, not the letter x.
            d["msg.rect.small"] = new string[] { "Rectángulo: demasiado chico (mínimo 1×1 m).", "Rectangle: too small (1×1 m minimum)." };
            d["msg.rect.done"] = new string[] { "Rectángulo aplicado.", "Rectangle applied." };
            d["msg.rect.fail"] = new string[] { "Rectángulo: sin terreno en la zona.", "Rectangle: no terrain in the area." };
            // {0} is the number of the point just marked. With 3 the English reads "Polygon: point
            // 3. Double-press to close and apply." msg.poly.done takes the final count.
            d["msg.poly.point"] = new string[] { "Polígono: punto {0}. Doble pulso para cerrar y aplicar.", "Polygon: point {0}. Double-press to close and apply." };
            d["msg.poly.done"] = new string[] { "Polígono aplicado ({0} puntos).", "Polygon applied ({0} points)." };
            d["msg.poly.fail"] = new string[] { "Polígono: sin terreno en la zona.", "Polygon: no terrain in the area." };

            // Undo/redo flashes. The plain forms take only the remaining count in {0}. The .op
            // forms take the operation name in {0} and the count in {1}, so "Raise" and 4 give
            // "Undone: Raise (4 left)". The Spanish keeps the same item order.
            d["flash.undo"] = new string[] { "Deshecho (quedan {0})", "Undone (left {0})" };
            d["flash.undo.op"] = new string[] { "Deshecho: {0} (quedan {1})", "Undone: {0} ({1} left)" };
            d["flash.redo"] = new string[] { "Rehecho (quedan {0})", "Redone (left {0})" };
            d["flash.redo.op"] = new string[] { "Rehecho: {0} (quedan {1})", "Redone: {0} ({1} left)" };
            // Shown instead of the counted forms when the matching history side is empty.
            d["flash.nothing.undo"] = new string[] { "Nada que deshacer", "Nothing to undo" };
            d["flash.nothing.redo"] = new string[] { "Nada que rehacer", "Nothing to redo" };
            // {0} has no format specifier, so the height appears exactly as the caller passes it.
            // A preformatted "31.5" gives "Height fixed: 31.5 m (Flatten will use it)".
            d["flash.picked"] = new string[] { "Altura fijada: {0} m (Flatten la usará)", "Height fixed: {0} m (Flatten will use it)" };
            d["flash.released"] = new string[] { "Altura liberada (Flatten vuelve a la apuntada)", "Height released (Flatten back to aimed)" };
            // {0} is the ramp angle in degrees. flash.rampmode.two has no item, and flash.angle
            // reuses the same degree layout for angle changes.
            d["flash.rampmode.fixed"] = new string[] { "Modo de rampa: ángulo fijo {0}°", "Ramp mode: fixed angle {0}°" };
            d["flash.rampmode.two"] = new string[] { "Modo de rampa: dos puntos", "Ramp mode: two-point" };
            d["flash.angle"] = new string[] { "Ángulo de rampa: {0}°", "Ramp angle: {0}°" };

            // Server refusal messages: admin-only, editing disabled, and ward. The HUD short forms
            // are hud.blocked and hud.ward.
            d["srv.adminonly"] = new string[] { "Solo administradores pueden editar terreno en este servidor.", "Only admins may edit terrain on this server." };
            d["srv.blocked"] = new string[] { "El servidor no permite editar terreno.", "This server does not allow terrain editing." };
            d["srv.ward"] = new string[] { "Sin acceso en esta zona protegida (ward).", "No access in this protected zone (ward)." };
            // Server-side setting labels. The caps are described in help.mp.b as limits on radius
            // and delta that the HUD and preview show as clamped.
            d["set.respectwards"] = new string[] { "RespectWards (wards ajenos)", "RespectWards (foreign wards)" };
            d["set.radiuscap"] = new string[] { "Tope radio (server)", "Radius cap (server)" };
            d["set.deltacap"] = new string[] { "Tope desnivel (server)", "Delta cap (server)" };
            // The key name says chunkcomps but both texts read "Tiles per frame"; the text, not
            // the key, is what users see.
            d["set.chunkcomps"] = new string[] { "Tiles por frame", "Tiles per frame" };
            // Uses the single ellipsis character (…) rather than three dots in both languages.
            d["flash.applying"] = new string[] { "Aplicando…", "Applying…" };
            d["hud.capped"] = new string[] { "tope", "capped" };
            // Adjust mode binding, HUD banner and on/off flashes. The "on" text says the wheel
            // changes the radius and zoom is frozen, which matches help.controls.b.
            d["key.adjust"] = new string[] { "Modo ajuste", "Adjust mode" };
            d["hud.adjust"] = new string[] { "MODO AJUSTE", "ADJUST MODE" };
            d["flash.adjust.on"] = new string[] { "Modo ajuste: la rueda cambia el radio (zoom congelado)", "Adjust mode: wheel changes radius (zoom frozen)" };
            d["flash.adjust.off"] = new string[] { "Modo ajuste: apagado", "Adjust mode: off" };
            // Free camera strings. F, WASD and the wheel are named as literal text in the HUD
            // line, the banner and the flashes, so they do not follow a rebinding of key.freecam.
            d["key.freecam"] = new string[] { "Cámara libre", "Free camera" };
            d["hud.freecam"] = new string[] { "CÁMARA LIBRE · WASD vuela · rueda: velocidad · F salir", "FREE CAMERA · WASD fly · wheel: speed · F exit" };
            d["hud.freecamHint"] = new string[] { "F: cámara libre para zonas grandes", "F: free camera for large areas" };
            // The longest HUD line. It lists flying, speed on the wheel, click to sculpt,
            // Ctrl+wheel for radius and F to exit.
            d["hud.freecam.banner"] = new string[] { "MODO CÁMARA LIBRE · WASD+ratón vuela (rueda: velocidad) · clic para moldear · Ctrl+rueda: radio · F para salir",
                "FREE CAMERA MODE · WASD+mouse to fly (wheel: speed) · click to sculpt · Ctrl+wheel: radius · F to exit" };
            // {0} is a distance in metres inserted as given. With "42" the English reads "target
            // at 42 m".
            d["hud.freecam.dist"] = new string[] { "objetivo a {0} m", "target at {0} m" };
            d["flash.freecam.off"] = new string[] { "Cámara libre: OFF", "Free camera: OFF" };
            d["flash.freecam.on"] = new string[] { "Cámara libre: ON (F para salir, rueda = velocidad)", "Free camera: ON (F to exit, wheel = speed)" };

            // Two short tutorial lines. They name Q and F5 as literal keys and refer to the Apply
            // binding by its label.
            d["tut.1"] = new string[] { "TerrainForge listo: mantén Aplicar para esculpir.", "TerrainForge ready: hold Apply to sculpt." };
            d["tut.2"] = new string[] { "Q = operaciones · F5 = menú y ayuda.", "Q = operations · F5 = menu and help." };

            // HUD status words. hud.ward and hud.blocked are upper-case banners. The lower-case
            // words that follow are fragments, such as radius, undo, redo, aimed, target and
            // slope, which read as parts of a composed HUD line.
            d["hud.ward"] = new string[] { "WARD: SIN ACCESO", "WARD: NO ACCESS" };
            d["hud.radius"] = new string[] { "radio", "radius" };
            d["hud.undo"] = new string[] { "deshacer", "undo" };
            d["hud.redo"] = new string[] { "rehacer", "redo" };
            d["hud.blocked"] = new string[] { "SERVER: BLOQUEADO", "SERVER: BLOCKED" };
            d["hud.rampA"] = new string[] { "RAMPA: punto A fijado, apunta a B", "RAMP: point A set, aim at B" };
            // help.controls.b describes a second HUD line with aimed height, target and slope in
            // degrees, which these four words label.
            d["hud.aimed"] = new string[] { "apuntado", "aimed" };
            d["hud.target"] = new string[] { "objetivo", "target" };
            d["hud.fixed"] = new string[] { "fija", "fixed" };
            d["hud.slope"] = new string[] { "pendiente", "slope" };
            // Smooth-mode descriptors, matching smooth.full, smooth.bumps and smooth.dips.
            // hud.shore and hud.original fit shore and restore.
            d["hud.avg"] = new string[] { "promedio vecinos", "neighbor average" };
            d["hud.bumps"] = new string[] { "solo lomos", "bumps only" };
            d["hud.dips"] = new string[] { "solo hoyos", "dips only" };
            d["hud.shore"] = new string[] { "costa", "shore" };
            d["hud.original"] = new string[] { "original", "original" };
            // A unit fragment, metres per application, that follows the raise/lower amount on the
            // HUD.
            d["hud.perapp"] = new string[] { "m/aplic.", "m/apply" };
            // Short marking prompts: mark both points, mark the first, or mark several points.
            d["hud.markAB"] = new string[] { "marca A y B", "mark A and B" };
            d["hud.markA"] = new string[] { "marca A", "mark A" };
            d["hud.markpts"] = new string[] { "marca puntos", "mark points" };
            // Line and rectangle HUD states: idle before A, then waiting for B after A is set.
            d["hud.line.idle"] = new string[] { "LÍNEA: marca A y B", "LINE: mark A and B" };
            d["hud.line.mark"] = new string[] { "LÍNEA: A fijado, apunta a B", "LINE: A set, aim at B" };
            d["hud.rect.idle"] = new string[] { "RECT: marca dos esquinas", "RECT: mark two corners" };
            d["hud.rect.mark"] = new string[] { "RECT: esquina A fijada, apunta a B", "RECT: corner A set, aim at B" };
            // Copy-mode prompts, one per shape state: circle/square copies at once, rectangle and
            // line take two marks, and the polygon shows a running count in {0}. With 5 it reads
            // "COPY: 5 points; double-press closes".
            d["hud.copy.circle"] = new string[] { "APLICAR copia el área de la mira y el radio", "APPLY copies the aimed area and radius" };
            d["hud.copy.rectA"] = new string[] { "COPIA: marca la esquina A", "COPY: mark corner A" };
            d["hud.copy.rectB"] = new string[] { "COPIA: A fijada, apunta y marca B", "COPY: A set, aim and mark B" };
            d["hud.copy.lineA"] = new string[] { "COPIA: marca el inicio de la línea", "COPY: mark line start" };
            d["hud.copy.lineB"] = new string[] { "COPIA: inicio fijado, apunta al final", "COPY: start set, aim at endpoint" };
            d["hud.copy.poly"] = new string[] { "COPIA: {0} puntos; doble pulso cierra", "COPY: {0} points; double-press closes" };
            // Polygon HUD states. {0} in the mark form is the point count, as in hud.copy.poly.
            d["hud.poly.idle"] = new string[] { "POLI: marca puntos", "POLY: mark points" };
            d["hud.poly.mark"] = new string[] { "POLI: {0} puntos (doble pulso cierra)", "POLY: {0} points (double-press closes)" };
            // Fixed-angle ramp HUD. {0} is the angle in degrees in both the idle and marking
            // forms, so 25 gives "25° ramp: mark A" and then "25°: A → B".
            d["hud.ramp.fixed.idle"] = new string[] { "rampa {0}°: marca A", "{0}° ramp: mark A" };
            d["hud.ramp.fixed.mark"] = new string[] { "{0}°: A → B", "{0}°: A → B" };
            // Quick action button captions. act.diag writes a material diagnostic to the log, and
            // act.diagfail is its result when no terrain is under the cursor.
            d["act.clearmarks"] = new string[] { "Limpiar marcas", "Clear marks" };
            d["act.copystamp"] = new string[] { "Copiar terreno", "Copy terrain" };
            d["act.diag"] = new string[] { "Diagnóstico material (log)", "Material diagnostic (log)" };
            d["act.diagfail"] = new string[] { "Sin terreno bajo el cursor", "No terrain under cursor" };
            d["act.eyedrop"] = new string[] { "Fijar altura", "Fix height" };
            d["act.pastestamp"] = new string[] { "Pegar terreno", "Paste terrain" };
            d["act.stampprev"] = new string[] { "Stamp anterior (historial)", "Previous stamp (history)" };
            // Coordinates label, "Pos" in both languages. Some per-language tables shorten it
            // differently (Поз, Kon, 坐标).
            d["hud.coords"] = new string[] { "Pos", "Pos" };

            // Confirmation for set.resetkeys, then the vanilla block switch and the quick actions
            // heading, added last before the table is published.
            d["keys.resetdone"] = new string[] { "Atajos restablecidos a los valores por defecto.", "Keybinds reset to defaults." };
            d["set.blockvanilla"] = new string[] { "Bloquear tools terrain vanilla", "Block vanilla terrain tools" };
            d["set.quick"] = new string[] { "Acciones rápidas", "Quick actions" };
            // s_texts is assigned only here, after the last entry, so readers of the field never
            // see a partly filled table.
            s_texts = d;
            // Per-language table, keyed by the ModLanguage enum. Its members use Unicode
            // identifiers such as Français and 中文, which C# allows, so the source must be saved in
            // an encoding the compiler reads, such as UTF-8.
            s_extra = new Dictionary<ModLanguage, Dictionary<string, string>>();
            // French entries. The ["key"] = value form is an index initializer that calls the
            // dictionary indexer, so a repeated key keeps the last value instead of throwing as
            // Add would. The table holds only short labels. In hud.stampEmpty and act.copystamp
            // the shortcut is written Ctrl+Maj+C, the French keyboard name for Shift. radial.hint
            // here has no format items.
            s_extra[ModLanguage.Français] = new Dictionary<string, string>
            {
                ["tab.keys"] = "COMMANDES",
                ["tab.help"] = "GUIDE",
                ["tab.settings"] = "OPTIONS",
                ["tab.tool"] = "PINCEAU",
                ["tab.advanced"] = "SAUVEGARDES",
                ["btn.close"] = "Fermer",
                ["btn.get"] = "Obtenir l'outil",
                ["set.quick"] = "Actions rapides",
                ["set.tool"] = "Outil",
                ["set.view"] = "Vue",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Serveur (prioritaire)",
                ["set.general"] = "Général",
                ["set.preview"] = "Aperçu",
                ["set.snapshots"] = "Instantanés de terrain (sauvegarde)",
                ["set.stamps"] = "Stamps (copier/coller et sauver)",
                ["set.keybinds"] = "Touches",
                ["set.profiles"] = "Profils (sauver/charger la brosse)",
                ["set.language"] = "Langue",
                ["key.apply"] = "Appliquer (maintenir)",
                ["key.radiusUp"] = "Rayon +",
                ["key.radiusDown"] = "Rayon -",
                ["key.cycleOp"] = "Changer d'opération",
                ["key.cycleShape"] = "Changer de forme",
                ["key.cyclePaint"] = "Changer de peinture",
                ["key.aimMod"] = "Niveler à mes pieds (mod.)",
                ["key.undo"] = "Annuler",
                ["key.redo"] = "Rétablir",
                ["key.eyedrop"] = "Figer la hauteur (pipette)",
                ["key.heightAdjustUp"] = "Hauteur fixe +0.1 m",
                ["key.heightAdjustDown"] = "Hauteur fixe -0.1 m",
                ["key.rampMode"] = "Mode rampe",
                ["key.radial"] = "Menu radial (maintenir)",
                ["key.give"] = "Obtenir l'outil",
                ["key.menu"] = "Ouvrir ce menu",
                ["key.adjust"] = "Mode ajustement",
                ["key.copyStamp"] = "Copier la zone (stamp)",
                ["key.pasteStamp"] = "Coller la zone (stamp, 2 clics)",
                ["key.cycleStamp"] = "Stamp suivant (historique)",
                ["key.cycleStampBack"] = "Stamp précédent (historique)",
                ["key.cycleProfile"] = "Profil suivant",
                ["key.slopeHeatmap"] = "Basculer carte de pente",
                ["key.heightHeatmap"] = "Basculer carte d'altitude",
                ["op.flatten"] = "Aplanir",
                ["op.raise"] = "Élever",
                ["op.lower"] = "Abaisser",
                ["op.smooth"] = "Lisser",
                ["op.paint"] = "Peindre",
                ["op.restore"] = "Restaurer",
                ["op.ramp"] = "Rampe",
                ["op.shore"] = "Rivage",
                ["op.snow"] = "Neige",
                ["shape.circle"] = "Cercle",
                ["shape.square"] = "Carré",
                ["shape.line"] = "Ligne",
                ["shape.rect"] = "Rectangle",
                ["shape.poly"] = "Polygone",
                ["smooth.full"] = "Complet",
                ["smooth.bumps"] = "Bosses seules",
                ["smooth.dips"] = "Creux seuls",
                ["rampmode.two"] = "Deux points",
                ["rampmode.fixed"] = "Angle fixe",
                ["rampmode.path"] = "Tracé connecté",
                ["falloff.pointy"] = "Pointu",
                ["falloff.flat"] = "Plat",
                ["falloff.smooth"] = "Doux",
                ["falloff.linear"] = "Linéaire",
                ["stamptool.main"] = "Comme la brosse",
                ["stamptool.any"] = "N'importe lequel",
                ["stamptool.pickaxe"] = "Pioche",
                ["stamptool.rod"] = "Baguette TerrainForge",
                ["hud.radius"] = "rayon",
                ["hud.aimed"] = "visé",
                ["hud.slope"] = "pente",
                ["hud.target"] = "cible",
                ["hud.fixed"] = "fixe",
                ["hud.undo"] = "annuler",
                ["hud.redo"] = "rétablir",
                ["hud.capped"] = "plafonné",
                ["hud.blocked"] = "SERVEUR : BLOQUÉ",
                ["hud.ward"] = "WARD : SANS ACCÈS",
                ["hud.adjust"] = "MODE AJUSTEMENT",
                ["hud.coords"] = "Pos",
                ["hud.stampReady"] = "STAMP PRÊT",
                ["hud.stampEmpty"] = "STAMP vide — Ctrl+Maj+C copie la zone",
                ["hud.stampNoTool"] = "outil stamp non équipé",
                ["hud.stampPasteHint"] = "Ctrl+Maj+V colle (2 clics)",
                ["hud.snow.put"] = "poser neige",
                ["hud.snow.clear"] = "retirer neige",
                ["act.clearmarks"] = "Effacer les repères",
                ["act.copystamp"] = "Copier zone (Ctrl+Maj+C)",
                ["act.eyedrop"] = "Figer la hauteur",
                ["act.pastestamp"] = "Coller zone (aperçu)",
                ["act.stampprev"] = "Stamp précédent (historique)",
                ["radial.hint"] = "Relâcher pour appliquer  ·  molette = option  ·  Échap = annuler",
                ["radial.cancel"] = "Annuler",
                ["tut.1"] = "TerrainForge prêt : maintenir Appliquer pour sculpter.",
                ["tut.2"] = "Q = opérations · F5 = menu et aide.",
                ["help.what.t"] = "Ce que ça fait",
                ["help.tool.t"] = "Outil",
                ["help.ops.t"] = "Opérations",
                ["help.controls.t"] = "Commandes",
                ["help.preview.t"] = "Aperçu",
                ["help.stamp.t"] = "Copier / coller le terrain (stamps)",
                ["help.mp.t"] = "Multijoueur",
                ["help.save.t"] = "Recharger / enregistrer"
            };
            // German entries, with the same key layout as the French table. Shortcuts use the
            // German key names Strg and Umsch. The stamp wording uses Stempel throughout, and
            // tab.advanced reads BIBLIOTHEK, so the caption is free text under a fixed key.
            s_extra[ModLanguage.Deutsch] = new Dictionary<string, string>
            {
                ["tab.keys"] = "STEUERUNG",
                ["tab.help"] = "HILFE",
                ["tab.settings"] = "OPTIONEN",
                ["tab.tool"] = "PINSEL",
                ["tab.advanced"] = "BIBLIOTHEK",
                ["btn.close"] = "Schließen",
                ["btn.get"] = "Werkzeug erhalten",
                ["set.quick"] = "Schnellaktionen",
                ["set.tool"] = "Werkzeug",
                ["set.view"] = "Ansicht",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Server (hat Vorrang)",
                ["set.general"] = "Allgemein",
                ["set.preview"] = "Vorschau",
                ["set.snapshots"] = "Terrain-Snapshots (Backup)",
                ["set.stamps"] = "Stempel (kopieren/einfügen/speichern)",
                ["set.keybinds"] = "Tastenbelegung",
                ["set.profiles"] = "Profile (Pinsel speichern/laden)",
                ["set.language"] = "Sprache",
                ["key.apply"] = "Anwenden (halten)",
                ["key.radiusUp"] = "Radius +",
                ["key.radiusDown"] = "Radius -",
                ["key.cycleOp"] = "Operation wechseln",
                ["key.cycleShape"] = "Form wechseln",
                ["key.cyclePaint"] = "Bemalung wechseln",
                ["key.aimMod"] = "Auf Füße nivellieren (Mod.)",
                ["key.undo"] = "Rückgängig",
                ["key.redo"] = "Wiederholen",
                ["key.eyedrop"] = "Höhe fixieren (Pipette)",
                ["key.heightAdjustUp"] = "Feste Höhe +0.1 m",
                ["key.heightAdjustDown"] = "Feste Höhe -0.1 m",
                ["key.rampMode"] = "Rampenmodus",
                ["key.radial"] = "Radialmenü (halten)",
                ["key.give"] = "Werkzeug erhalten",
                ["key.menu"] = "Dieses Menü öffnen",
                ["key.adjust"] = "Einstellmodus",
                ["key.copyStamp"] = "Bereich kopieren (Stempel)",
                ["key.pasteStamp"] = "Bereich einfügen (Stempel, 2 Klicks)",
                ["key.cycleStamp"] = "Nächster Stempel (Verlauf)",
                ["key.cycleStampBack"] = "Vorheriger Stempel (Verlauf)",
                ["key.cycleProfile"] = "Nächstes Profil",
                ["key.slopeHeatmap"] = "Neigungskarte umschalten",
                ["key.heightHeatmap"] = "Höhenkarte umschalten",
                ["op.flatten"] = "Einebnen",
                ["op.raise"] = "Anheben",
                ["op.lower"] = "Absenken",
                ["op.smooth"] = "Glätten",
                ["op.paint"] = "Bemalen",
                ["op.restore"] = "Wiederherstellen",
                ["op.ramp"] = "Rampe",
                ["op.shore"] = "Ufer",
                ["op.snow"] = "Schnee",
                ["shape.circle"] = "Kreis",
                ["shape.square"] = "Quadrat",
                ["shape.line"] = "Linie",
                ["shape.rect"] = "Rechteck",
                ["shape.poly"] = "Vieleck",
                ["smooth.full"] = "Vollständig",
                ["smooth.bumps"] = "Nur Erhebungen",
                ["smooth.dips"] = "Nur Senken",
                ["rampmode.two"] = "Zwei Punkte",
                ["rampmode.fixed"] = "Fester Winkel",
                ["rampmode.path"] = "Verbundener Pfad",
                ["falloff.pointy"] = "Spitz",
                ["falloff.flat"] = "Flach",
                ["falloff.smooth"] = "Weich",
                ["falloff.linear"] = "Linear",
                ["stamptool.main"] = "Wie Pinsel",
                ["stamptool.any"] = "Beliebig",
                ["stamptool.pickaxe"] = "Spitzhacke",
                ["stamptool.rod"] = "TerrainForge-Stab",
                ["hud.radius"] = "Radius",
                ["hud.aimed"] = "angezielt",
                ["hud.slope"] = "Neigung",
                ["hud.target"] = "Ziel",
                ["hud.fixed"] = "fix",
                ["hud.undo"] = "rückgängig",
                ["hud.redo"] = "wiederholen",
                ["hud.capped"] = "begrenzt",
                ["hud.blocked"] = "SERVER: GESPERRT",
                ["hud.ward"] = "WARD: KEIN ZUGANG",
                ["hud.adjust"] = "EINSTELLMODUS",
                ["hud.coords"] = "Pos",
                ["hud.stampReady"] = "STEMPEL BEREIT",
                ["hud.stampEmpty"] = "STEMPEL leer — Strg+Umsch+C kopiert den Bereich",
                ["hud.stampNoTool"] = "Stempelwerkzeug nicht ausgerüstet",
                ["hud.stampPasteHint"] = "Strg+Umsch+V einfügen (2 Klicks)",
                ["hud.snow.put"] = "Schnee setzen",
                ["hud.snow.clear"] = "Schnee entfernen",
                ["act.clearmarks"] = "Marken löschen",
                ["act.copystamp"] = "Bereich kopieren (Strg+Umsch+C)",
                ["act.eyedrop"] = "Höhe fixieren",
                ["act.pastestamp"] = "Bereich einfügen (Vorschau)",
                ["act.stampprev"] = "Vorheriger Stempel (Verlauf)",
                ["radial.hint"] = "Loslassen zum Anwenden  ·  Rad = Option  ·  Esc = Abbrechen",
                ["radial.cancel"] = "Abbrechen",
                ["tut.1"] = "TerrainForge bereit: Anwenden halten zum Formen.",
                ["tut.2"] = "Q = Operationen · F5 = Menü und Hilfe.",
                ["help.what.t"] = "Was es macht",
                ["help.tool.t"] = "Werkzeug",
                ["help.ops.t"] = "Operationen",
                ["help.controls.t"] = "Steuerung",
                ["help.preview.t"] = "Vorschau",
                ["help.stamp.t"] = "Terrain kopieren / einfügen (Stempel)",
                ["help.mp.t"] = "Mehrspieler",
                ["help.save.t"] = "Neu laden / speichern"
            };
            // Italian entries, with the same key layout. Shortcuts are written Ctrl+Maiusc.
            // radial.hint has no format items, so it displays the same text whatever arguments
            // come with it.
            s_extra[ModLanguage.Italiano] = new Dictionary<string, string>
            {
                ["tab.keys"] = "COMANDI",
                ["tab.help"] = "GUIDA",
                ["tab.settings"] = "OPZIONI",
                ["tab.tool"] = "PENNELLO",
                ["tab.advanced"] = "SALVATI",
                ["btn.close"] = "Chiudi",
                ["btn.get"] = "Ottieni lo strumento",
                ["set.quick"] = "Azioni rapide",
                ["set.tool"] = "Strumento",
                ["set.view"] = "Vista",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Server (prevale)",
                ["set.general"] = "Generale",
                ["set.preview"] = "Anteprima",
                ["set.snapshots"] = "Istantanee terreno (backup)",
                ["set.stamps"] = "Stamp (copia/incolla e salva)",
                ["set.keybinds"] = "Tasti",
                ["set.profiles"] = "Profili (salva/carica pennello)",
                ["set.language"] = "Lingua",
                ["key.apply"] = "Applica (tieni premuto)",
                ["key.radiusUp"] = "Raggio +",
                ["key.radiusDown"] = "Raggio -",
                ["key.cycleOp"] = "Cambia operazione",
                ["key.cycleShape"] = "Cambia forma",
                ["key.cyclePaint"] = "Cambia pittura",
                ["key.aimMod"] = "Livella ai piedi (mod.)",
                ["key.undo"] = "Annulla",
                ["key.redo"] = "Ripeti",
                ["key.eyedrop"] = "Fissa altezza (contagocce)",
                ["key.heightAdjustUp"] = "Altezza fissa +0.1 m",
                ["key.heightAdjustDown"] = "Altezza fissa -0.1 m",
                ["key.rampMode"] = "Modalità rampa",
                ["key.radial"] = "Menu radiale (tieni premuto)",
                ["key.give"] = "Ottieni strumento",
                ["key.menu"] = "Apri questo menu",
                ["key.adjust"] = "Modalità regolazione",
                ["key.copyStamp"] = "Copia area (stamp)",
                ["key.pasteStamp"] = "Incolla area (stamp, 2 clic)",
                ["key.cycleStamp"] = "Stamp successivo (cronologia)",
                ["key.cycleStampBack"] = "Stamp precedente (cronologia)",
                ["key.cycleProfile"] = "Profilo successivo",
                ["key.slopeHeatmap"] = "Attiva mappa pendenza",
                ["key.heightHeatmap"] = "Attiva mappa altezza",
                ["op.flatten"] = "Appiattisci",
                ["op.raise"] = "Solleva",
                ["op.lower"] = "Abbassa",
                ["op.smooth"] = "Leviga",
                ["op.paint"] = "Dipingi",
                ["op.restore"] = "Ripristina",
                ["op.ramp"] = "Rampa",
                ["op.shore"] = "Riva",
                ["op.snow"] = "Neve",
                ["shape.circle"] = "Cerchio",
                ["shape.square"] = "Quadrato",
                ["shape.line"] = "Linea",
                ["shape.rect"] = "Rettangolo",
                ["shape.poly"] = "Poligono",
                ["smooth.full"] = "Completo",
                ["smooth.bumps"] = "Solo dossi",
                ["smooth.dips"] = "Solo avvallamenti",
                ["rampmode.two"] = "Due punti",
                ["rampmode.fixed"] = "Angolo fisso",
                ["rampmode.path"] = "Percorso connesso",
                ["falloff.pointy"] = "Appuntito",
                ["falloff.flat"] = "Piatto",
                ["falloff.smooth"] = "Morbido",
                ["falloff.linear"] = "Lineare",
                ["stamptool.main"] = "Come pennello",
                ["stamptool.any"] = "Qualsiasi",
                ["stamptool.pickaxe"] = "Piccone",
                ["stamptool.rod"] = "Bacchetta TerrainForge",
                ["hud.radius"] = "raggio",
                ["hud.aimed"] = "mirato",
                ["hud.slope"] = "pendenza",
                ["hud.target"] = "obiettivo",
                ["hud.fixed"] = "fissa",
                ["hud.undo"] = "annulla",
                ["hud.redo"] = "ripeti",
                ["hud.capped"] = "limitato",
                ["hud.blocked"] = "SERVER: BLOCCATO",
                ["hud.ward"] = "WARD: NESSUN ACCESSO",
                ["hud.adjust"] = "MODALITÀ REGOLAZIONE",
                ["hud.coords"] = "Pos",
                ["hud.stampReady"] = "STAMP PRONTO",
                ["hud.stampEmpty"] = "STAMP vuoto — Ctrl+Maiusc+C copia l'area",
                ["hud.stampNoTool"] = "strumento stamp non equipaggiato",
                ["hud.stampPasteHint"] = "Ctrl+Maiusc+V incolla (2 clic)",
                ["hud.snow.put"] = "metti neve",
                ["hud.snow.clear"] = "togli neve",
                ["act.clearmarks"] = "Cancella segni",
                ["act.copystamp"] = "Copia area (Ctrl+Maiusc+C)",
                ["act.eyedrop"] = "Fissa altezza",
                ["act.pastestamp"] = "Incolla area (anteprima)",
                ["act.stampprev"] = "Stamp precedente (cronologia)",
                ["radial.hint"] = "Rilascia per applicare  ·  rotella = opzione  ·  Esc = annulla",
                ["radial.cancel"] = "Annulla",
                ["tut.1"] = "TerrainForge pronto: tieni Applica per scolpire.",
                ["tut.2"] = "Q = operazioni · F5 = menu e aiuto.",
                ["help.what.t"] = "Cosa fa",
                ["help.tool.t"] = "Strumento",
                ["help.ops.t"] = "Operazioni",
                ["help.controls.t"] = "Comandi",
                ["help.preview.t"] = "Anteprima",
                ["help.stamp.t"] = "Copia / incolla terreno (stamp)",
                ["help.mp.t"] = "Multigiocatore",
                ["help.save.t"] = "Ricarica / salva"
            };
            // Portuguese entries, with the same key layout. Shortcuts keep the English Ctrl+Shift
            // spelling, unlike the French, German and Italian tables.
            s_extra[ModLanguage.Português] = new Dictionary<string, string>
            {
                ["tab.keys"] = "CONTROLES",
                ["tab.help"] = "GUIA",
                ["tab.settings"] = "OPÇÕES",
                ["tab.tool"] = "PINCEL",
                ["tab.advanced"] = "SALVOS",
                ["btn.close"] = "Fechar",
                ["btn.get"] = "Obter a ferramenta",
                ["set.quick"] = "Ações rápidas",
                ["set.tool"] = "Ferramenta",
                ["set.view"] = "Visual",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Servidor (tem prioridade)",
                ["set.general"] = "Geral",
                ["set.preview"] = "Prévia",
                ["set.snapshots"] = "Snapshots de terreno (backup)",
                ["set.stamps"] = "Stamps (copiar/colar e salvar)",
                ["set.keybinds"] = "Teclas",
                ["set.profiles"] = "Perfis (salvar/carregar brocha)",
                ["set.language"] = "Idioma",
                ["key.apply"] = "Aplicar (segurar)",
                ["key.radiusUp"] = "Raio +",
                ["key.radiusDown"] = "Raio -",
                ["key.cycleOp"] = "Alternar operação",
                ["key.cycleShape"] = "Alternar forma",
                ["key.cyclePaint"] = "Alternar tinta",
                ["key.aimMod"] = "Nivelar aos pés (mod.)",
                ["key.undo"] = "Desfazer",
                ["key.redo"] = "Refazer",
                ["key.eyedrop"] = "Fixar altura (conta-gotas)",
                ["key.heightAdjustUp"] = "Altura fixa +0.1 m",
                ["key.heightAdjustDown"] = "Altura fixa -0.1 m",
                ["key.rampMode"] = "Modo rampa",
                ["key.radial"] = "Menu radial (segurar)",
                ["key.give"] = "Obter ferramenta",
                ["key.menu"] = "Abrir este menu",
                ["key.adjust"] = "Modo ajuste",
                ["key.copyStamp"] = "Copiar área (stamp)",
                ["key.pasteStamp"] = "Colar área (stamp, 2 cliques)",
                ["key.cycleStamp"] = "Próximo stamp (histórico)",
                ["key.cycleStampBack"] = "Stamp anterior (histórico)",
                ["key.cycleProfile"] = "Próximo perfil",
                ["key.slopeHeatmap"] = "Alternar mapa de declive",
                ["key.heightHeatmap"] = "Alternar mapa de altura",
                ["op.flatten"] = "Nivelar",
                ["op.raise"] = "Elevar",
                ["op.lower"] = "Baixar",
                ["op.smooth"] = "Suavizar",
                ["op.paint"] = "Pintar",
                ["op.restore"] = "Restaurar",
                ["op.ramp"] = "Rampa",
                ["op.shore"] = "Costa",
                ["op.snow"] = "Neve",
                ["shape.circle"] = "Círculo",
                ["shape.square"] = "Quadrado",
                ["shape.line"] = "Linha",
                ["shape.rect"] = "Retângulo",
                ["shape.poly"] = "Polígono",
                ["smooth.full"] = "Completo",
                ["smooth.bumps"] = "Só altos",
                ["smooth.dips"] = "Só baixos",
                ["rampmode.two"] = "Dois pontos",
                ["rampmode.fixed"] = "Ângulo fixo",
                ["rampmode.path"] = "Caminho conectado",
                ["falloff.pointy"] = "Pontudo",
                ["falloff.flat"] = "Plano",
                ["falloff.smooth"] = "Suave",
                ["falloff.linear"] = "Linear",
                ["stamptool.main"] = "Igual à brocha",
                ["stamptool.any"] = "Qualquer",
                ["stamptool.pickaxe"] = "Picareta",
                ["stamptool.rod"] = "Varinha TerrainForge",
                ["hud.radius"] = "raio",
                ["hud.aimed"] = "mirado",
                ["hud.slope"] = "declive",
                ["hud.target"] = "alvo",
                ["hud.fixed"] = "fixa",
                ["hud.undo"] = "desfazer",
                ["hud.redo"] = "refazer",
                ["hud.capped"] = "limitado",
                ["hud.blocked"] = "SERVIDOR: BLOQUEADO",
                ["hud.ward"] = "WARD: SEM ACESSO",
                ["hud.adjust"] = "MODO AJUSTE",
                ["hud.coords"] = "Pos",
                ["hud.stampReady"] = "STAMP PRONTO",
                ["hud.stampEmpty"] = "STAMP vazio — Ctrl+Shift+C copia a área",
                ["hud.stampNoTool"] = "ferramenta stamp não equipada",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V cola (2 cliques)",
                ["hud.snow.put"] = "pôr neve",
                ["hud.snow.clear"] = "tirar neve",
                ["act.clearmarks"] = "Limpar marcas",
                ["act.copystamp"] = "Copiar área (Ctrl+Shift+C)",
                ["act.eyedrop"] = "Fixar altura",
                ["act.pastestamp"] = "Colar área (prévia)",
                ["act.stampprev"] = "Stamp anterior (histórico)",
                ["radial.hint"] = "Solte para aplicar  ·  roda = opção  ·  Esc = cancelar",
                ["radial.cancel"] = "Cancelar",
                ["tut.1"] = "TerrainForge pronto: segure Aplicar para esculpir.",
                ["tut.2"] = "Q = operações · F5 = menu e ajuda.",
                ["help.what.t"] = "O que faz",
                ["help.tool.t"] = "Ferramenta",
                ["help.ops.t"] = "Operações",
                ["help.controls.t"] = "Controles",
                ["help.preview.t"] = "Prévia",
                ["help.stamp.t"] = "Copiar / colar terreno (stamps)",
                ["help.mp.t"] = "Multijogador",
                ["help.save.t"] = "Recarregar / salvar"
            };
            // Russian entries, with the same key layout. tut.1 puts the Apply action name in «»
            // guillemets. hud.ward keeps the Latin word WARD in front of the translated status, as
            // most tables do.
            s_extra[ModLanguage.Русский] = new Dictionary<string, string>
            {
                ["tab.keys"] = "УПРАВЛЕНИЕ",
                ["tab.help"] = "СПРАВКА",
                ["tab.settings"] = "НАСТРОЙКИ",
                ["tab.tool"] = "КИСТЬ",
                ["tab.advanced"] = "СОХРАНЁННОЕ",
                ["btn.close"] = "Закрыть",
                ["btn.get"] = "Получить инструмент",
                ["set.quick"] = "Быстрые действия",
                ["set.tool"] = "Инструмент",
                ["set.view"] = "Вид",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Сервер (главный)",
                ["set.general"] = "Общие",
                ["set.preview"] = "Просмотр",
                ["set.snapshots"] = "Снимки ландшафта (бэкап)",
                ["set.stamps"] = "Штампы (копировать/вставить/сохранить)",
                ["set.keybinds"] = "Клавиши",
                ["set.profiles"] = "Профили (сохранить/загрузить кисть)",
                ["set.language"] = "Язык",
                ["key.apply"] = "Применить (удерживать)",
                ["key.radiusUp"] = "Радиус +",
                ["key.radiusDown"] = "Радиус -",
                ["key.cycleOp"] = "Сменить операцию",
                ["key.cycleShape"] = "Сменить форму",
                ["key.cyclePaint"] = "Сменить текстуру",
                ["key.aimMod"] = "Выровнять по ногам (мод.)",
                ["key.undo"] = "Отменить",
                ["key.redo"] = "Повторить",
                ["key.eyedrop"] = "Зафиксировать высоту (пипетка)",
                ["key.heightAdjustUp"] = "Фикс. высота +0.1 м",
                ["key.heightAdjustDown"] = "Фикс. высота -0.1 м",
                ["key.rampMode"] = "Режим рампы",
                ["key.radial"] = "Радиальное меню (удерживать)",
                ["key.give"] = "Получить инструмент",
                ["key.menu"] = "Открыть это меню",
                ["key.adjust"] = "Режим настройки",
                ["key.copyStamp"] = "Копировать область (штамп)",
                ["key.pasteStamp"] = "Вставить область (штамп, 2 нажатия)",
                ["key.cycleStamp"] = "Следующий штамп (история)",
                ["key.cycleStampBack"] = "Предыдущий штамп (история)",
                ["key.cycleProfile"] = "Следующий профиль",
                ["key.slopeHeatmap"] = "Карта уклона вкл/выкл",
                ["key.heightHeatmap"] = "Карта высоты вкл/выкл",
                ["op.flatten"] = "Выровнять",
                ["op.raise"] = "Поднять",
                ["op.lower"] = "Опустить",
                ["op.smooth"] = "Сгладить",
                ["op.paint"] = "Покрасить",
                ["op.restore"] = "Восстановить",
                ["op.ramp"] = "Рампа",
                ["op.shore"] = "Берег",
                ["op.snow"] = "Снег",
                ["shape.circle"] = "Круг",
                ["shape.square"] = "Квадрат",
                ["shape.line"] = "Линия",
                ["shape.rect"] = "Прямоугольник",
                ["shape.poly"] = "Многоугольник",
                ["smooth.full"] = "Полное",
                ["smooth.bumps"] = "Только бугры",
                ["smooth.dips"] = "Только впадины",
                ["rampmode.two"] = "Две точки",
                ["rampmode.fixed"] = "Фикс. угол",
                ["rampmode.path"] = "Непрерывная трасса",
                ["falloff.pointy"] = "Острый",
                ["falloff.flat"] = "Плоский",
                ["falloff.smooth"] = "Плавный",
                ["falloff.linear"] = "Линейный",
                ["stamptool.main"] = "Как кисть",
                ["stamptool.any"] = "Любой",
                ["stamptool.pickaxe"] = "Кирка",
                ["stamptool.rod"] = "Жезл TerrainForge",
                ["hud.radius"] = "радиус",
                ["hud.aimed"] = "наведено",
                ["hud.slope"] = "уклон",
                ["hud.target"] = "цель",
                ["hud.fixed"] = "фикс.",
                ["hud.undo"] = "отменить",
                ["hud.redo"] = "повторить",
                ["hud.capped"] = "ограничено",
                ["hud.blocked"] = "СЕРВЕР: ЗАБЛОКИРОВАНО",
                ["hud.ward"] = "WARD: НЕТ ДОСТУПА",
                ["hud.adjust"] = "РЕЖИМ НАСТРОЙКИ",
                ["hud.coords"] = "Поз",
                ["hud.stampReady"] = "ШТАМП ГОТОВ",
                ["hud.stampEmpty"] = "ШТАМП пуст — Ctrl+Shift+C копирует область",
                ["hud.stampNoTool"] = "инструмент штампа не надет",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V вставить (2 нажатия)",
                ["hud.snow.put"] = "насыпать снег",
                ["hud.snow.clear"] = "убрать снег",
                ["act.clearmarks"] = "Сбросить метки",
                ["act.copystamp"] = "Копировать область (Ctrl+Shift+C)",
                ["act.eyedrop"] = "Зафиксировать высоту",
                ["act.pastestamp"] = "Вставить область (просмотр)",
                ["act.stampprev"] = "Предыдущий штамп (история)",
                ["radial.hint"] = "Отпустите — применить  ·  колесо = выбор  ·  Esc — отмена",
                ["radial.cancel"] = "Отмена",
                ["tut.1"] = "TerrainForge готов: удерживайте «Применить» для лепки.",
                ["tut.2"] = "Q = операции · F5 = меню и справка.",
                ["help.what.t"] = "Что делает",
                ["help.tool.t"] = "Инструмент",
                ["help.ops.t"] = "Операции",
                ["help.controls.t"] = "Управление",
                ["help.preview.t"] = "Просмотр",
                ["help.stamp.t"] = "Копировать / вставить ландшафт (штампы)",
                ["help.mp.t"] = "Мультиплеер",
                ["help.save.t"] = "Перезагрузить / сохранить"
            };
            // Ukrainian entries, with the same key layout as the Russian table. Several strings
            // differ only in Ukrainian spelling, and key.pasteStamp and hud.stampPasteHint shorten
            // "presses" to "натис.".
            s_extra[ModLanguage.Українська] = new Dictionary<string, string>
            {
                ["tab.keys"] = "КЕРУВАННЯ",
                ["tab.help"] = "ДОВІДКА",
                ["tab.settings"] = "ПАРАМЕТРИ",
                ["tab.tool"] = "ПЕНЗЕЛЬ",
                ["tab.advanced"] = "ЗБЕРЕЖЕНЕ",
                ["btn.close"] = "Закрити",
                ["btn.get"] = "Отримати інструмент",
                ["set.quick"] = "Швидкі дії",
                ["set.tool"] = "Інструмент",
                ["set.view"] = "Вигляд",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Сервер (головний)",
                ["set.general"] = "Загальні",
                ["set.preview"] = "Перегляд",
                ["set.snapshots"] = "Знімки ландшафту (бекап)",
                ["set.stamps"] = "Штампи (копіювати/вставити/зберегти)",
                ["set.keybinds"] = "Клавіші",
                ["set.profiles"] = "Профілі (зберегти/завантажити пензель)",
                ["set.language"] = "Мова",
                ["key.apply"] = "Застосувати (утримувати)",
                ["key.radiusUp"] = "Радіус +",
                ["key.radiusDown"] = "Радіус -",
                ["key.cycleOp"] = "Змінити операцію",
                ["key.cycleShape"] = "Змінити форму",
                ["key.cyclePaint"] = "Змінити текстуру",
                ["key.aimMod"] = "Вирівняти по ногах (мод.)",
                ["key.undo"] = "Скасувати",
                ["key.redo"] = "Повторити",
                ["key.eyedrop"] = "Зафіксувати висоту (піпетка)",
                ["key.heightAdjustUp"] = "Фікс. висота +0.1 м",
                ["key.heightAdjustDown"] = "Фікс. висота -0.1 м",
                ["key.rampMode"] = "Режим рампи",
                ["key.radial"] = "Радіальне меню (утримувати)",
                ["key.give"] = "Отримати інструмент",
                ["key.menu"] = "Відкрити це меню",
                ["key.adjust"] = "Режим налаштування",
                ["key.copyStamp"] = "Копіювати область (штамп)",
                ["key.pasteStamp"] = "Вставити область (штамп, 2 натис.)",
                ["key.cycleStamp"] = "Наступний штамп (історія)",
                ["key.cycleStampBack"] = "Попередній штамп (історія)",
                ["key.cycleProfile"] = "Наступний профіль",
                ["key.slopeHeatmap"] = "Карта ухилу вкл/викл",
                ["key.heightHeatmap"] = "Карта висоти вкл/викл",
                ["op.flatten"] = "Вирівняти",
                ["op.raise"] = "Підняти",
                ["op.lower"] = "Опустити",
                ["op.smooth"] = "Згладити",
                ["op.paint"] = "Пофарбувати",
                ["op.restore"] = "Відновити",
                ["op.ramp"] = "Рампа",
                ["op.shore"] = "Берег",
                ["op.snow"] = "Сніг",
                ["shape.circle"] = "Коло",
                ["shape.square"] = "Квадрат",
                ["shape.line"] = "Лінія",
                ["shape.rect"] = "Прямокутник",
                ["shape.poly"] = "Багатокутник",
                ["smooth.full"] = "Повне",
                ["smooth.bumps"] = "Лише горби",
                ["smooth.dips"] = "Лише западини",
                ["rampmode.two"] = "Дві точки",
                ["rampmode.fixed"] = "Фікс. кут",
                ["rampmode.path"] = "Безперервна траса",
                ["falloff.pointy"] = "Гострий",
                ["falloff.flat"] = "Плаский",
                ["falloff.smooth"] = "Плавний",
                ["falloff.linear"] = "Лінійний",
                ["stamptool.main"] = "Як пензель",
                ["stamptool.any"] = "Будь-який",
                ["stamptool.pickaxe"] = "Кирка",
                ["stamptool.rod"] = "Жезл TerrainForge",
                ["hud.radius"] = "радіус",
                ["hud.aimed"] = "наведено",
                ["hud.slope"] = "ухил",
                ["hud.target"] = "ціль",
                ["hud.fixed"] = "фікс.",
                ["hud.undo"] = "скасувати",
                ["hud.redo"] = "повторити",
                ["hud.capped"] = "обмежено",
                ["hud.blocked"] = "СЕРВЕР: ЗАБЛОКОВАНО",
                ["hud.ward"] = "WARD: НЕМАЄ ДОСТУПУ",
                ["hud.adjust"] = "РЕЖИМ НАЛАШТУВАННЯ",
                ["hud.coords"] = "Поз",
                ["hud.stampReady"] = "ШТАМП ГОТОВ",
                ["hud.stampEmpty"] = "ШТАМП порожній — Ctrl+Shift+C копіює область",
                ["hud.stampNoTool"] = "інструмент штампу не вдягнуто",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V вставити (2 натис.)",
                ["hud.snow.put"] = "насипати сніг",
                ["hud.snow.clear"] = "прибрати сніг",
                ["act.clearmarks"] = "Скинути мітки",
                ["act.copystamp"] = "Копіювати область (Ctrl+Shift+C)",
                ["act.eyedrop"] = "Зафіксувати висоту",
                ["act.pastestamp"] = "Вставити область (перегляд)",
                ["act.stampprev"] = "Попередній штамп (історія)",
                ["radial.hint"] = "Відпустіть — застосувати  ·  колесо = вибір  ·  Esc — скасувати",
                ["radial.cancel"] = "Скасувати",
                ["tut.1"] = "TerrainForge готово: утримуйте «Застосувати» для ліплення.",
                ["tut.2"] = "Q = операції · F5 = меню та довідка.",
                ["help.what.t"] = "Що робить",
                ["help.tool.t"] = "Інструмент",
                ["help.ops.t"] = "Операції",
                ["help.controls.t"] = "Керування",
                ["help.preview.t"] = "Перегляд",
                ["help.stamp.t"] = "Копіювати / вставити ландшафт (штампи)",
                ["help.mp.t"] = "Мультиплеєр",
                ["help.save.t"] = "Перезавантажити / зберегти"
            };
            // Polish entries, with the same key layout. hud.capped is abbreviated to "ogranicz."
            // with a trailing period, which keeps the HUD fragment short.
            s_extra[ModLanguage.Polski] = new Dictionary<string, string>
            {
                ["tab.keys"] = "STEROWANIE",
                ["tab.help"] = "PORADNIK",
                ["tab.settings"] = "OPCJE",
                ["tab.tool"] = "PĘDZEL",
                ["tab.advanced"] = "ZAPISANE",
                ["btn.close"] = "Zamknij",
                ["btn.get"] = "Pobierz narzędzie",
                ["set.quick"] = "Szybkie akcje",
                ["set.tool"] = "Narzędzie",
                ["set.view"] = "Widok",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Serwer (nadrzędny)",
                ["set.general"] = "Ogólne",
                ["set.preview"] = "Podgląd",
                ["set.snapshots"] = "Migawki terenu (kopia)",
                ["set.stamps"] = "Stemfle (kopiuj/wklej i zapisz)",
                ["set.keybinds"] = "Klawisze",
                ["set.profiles"] = "Profile (zapisz/wczytaj pędzel)",
                ["set.language"] = "Język",
                ["key.apply"] = "Zastosuj (przytrzymaj)",
                ["key.radiusUp"] = "Promień +",
                ["key.radiusDown"] = "Promień -",
                ["key.cycleOp"] = "Zmień operację",
                ["key.cycleShape"] = "Zmień kształt",
                ["key.cyclePaint"] = "Zmień malowanie",
                ["key.aimMod"] = "Wyrównaj do stóp (mod.)",
                ["key.undo"] = "Cofnij",
                ["key.redo"] = "Ponów",
                ["key.eyedrop"] = "Ustal wysokość (kroplomierz)",
                ["key.heightAdjustUp"] = "Stała wysokość +0.1 m",
                ["key.heightAdjustDown"] = "Stała wysokość -0.1 m",
                ["key.rampMode"] = "Tryb rampy",
                ["key.radial"] = "Menu radialne (przytrzymaj)",
                ["key.give"] = "Pobierz narzędzie",
                ["key.menu"] = "Otwórz to menu",
                ["key.adjust"] = "Tryb regulacji",
                ["key.copyStamp"] = "Kopiuj obszar (stempel)",
                ["key.pasteStamp"] = "Wklej obszar (stempel, 2 kliknięcia)",
                ["key.cycleStamp"] = "Następny stempel (historia)",
                ["key.cycleStampBack"] = "Poprzedni stempel (historia)",
                ["key.cycleProfile"] = "Następny profil",
                ["key.slopeHeatmap"] = "Przełącz mapę nachylenia",
                ["key.heightHeatmap"] = "Przełącz mapę wysokości",
                ["op.flatten"] = "Wyrównaj",
                ["op.raise"] = "Podnieś",
                ["op.lower"] = "Obniż",
                ["op.smooth"] = "Wygładź",
                ["op.paint"] = "Maluj",
                ["op.restore"] = "Przywróć",
                ["op.ramp"] = "Rampa",
                ["op.shore"] = "Brzeg",
                ["op.snow"] = "Śnieg",
                ["shape.circle"] = "Koło",
                ["shape.square"] = "Kwadrat",
                ["shape.line"] = "Linia",
                ["shape.rect"] = "Prostokąt",
                ["shape.poly"] = "Wielokąt",
                ["smooth.full"] = "Pełne",
                ["smooth.bumps"] = "Tylko garby",
                ["smooth.dips"] = "Tylko dołki",
                ["rampmode.two"] = "Dwa punkty",
                ["rampmode.fixed"] = "Stały kąt",
                ["rampmode.path"] = "Połączona ścieżka",
                ["falloff.pointy"] = "Ostry",
                ["falloff.flat"] = "Płaski",
                ["falloff.smooth"] = "Gładki",
                ["falloff.linear"] = "Liniowy",
                ["stamptool.main"] = "Jak pędzel",
                ["stamptool.any"] = "Dowolne",
                ["stamptool.pickaxe"] = "Kilof",
                ["stamptool.rod"] = "Różdżka TerrainForge",
                ["hud.radius"] = "promień",
                ["hud.aimed"] = "celowany",
                ["hud.slope"] = "nachylenie",
                ["hud.target"] = "cel",
                ["hud.fixed"] = "stała",
                ["hud.undo"] = "cofnij",
                ["hud.redo"] = "ponów",
                ["hud.capped"] = "ogranicz.",
                ["hud.blocked"] = "SERWER: ZABLOKOWANY",
                ["hud.ward"] = "WARD: BRAK DOSTĘPU",
                ["hud.adjust"] = "TRYB REGULACJI",
                ["hud.coords"] = "Poz",
                ["hud.stampReady"] = "STEMPEL GOTOWY",
                ["hud.stampEmpty"] = "STEMPEL pusty — Ctrl+Shift+C kopiuje obszar",
                ["hud.stampNoTool"] = "narzędzie stempla nie założone",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V wkleja (2 kliknięcia)",
                ["hud.snow.put"] = "połóż śnieg",
                ["hud.snow.clear"] = "usuń śnieg",
                ["act.clearmarks"] = "Wyczyść znaczniki",
                ["act.copystamp"] = "Kopiuj obszar (Ctrl+Shift+C)",
                ["act.eyedrop"] = "Ustal wysokość",
                ["act.pastestamp"] = "Wklej obszar (podgląd)",
                ["act.stampprev"] = "Poprzedni stempel (historia)",
                ["radial.hint"] = "Puść, aby zastosować  ·  kółko = opcja  ·  Esc = anuluj",
                ["radial.cancel"] = "Anuluj",
                ["tut.1"] = "TerrainForge gotowe: przytrzymaj Zastosuj, aby rzeźbić.",
                ["tut.2"] = "Q = operacje · F5 = menu i pomoc.",
                ["help.what.t"] = "Co robi",
                ["help.tool.t"] = "Narzędzie",
                ["help.ops.t"] = "Operacje",
                ["help.controls.t"] = "Sterowanie",
                ["help.preview.t"] = "Podgląd",
                ["help.stamp.t"] = "Kopiuj / wklej teren (stemfle)",
                ["help.mp.t"] = "Wieloosobowa",
                ["help.save.t"] = "Przeładuj / zapisz"
            };
            // Turkish entries, with the same key layout. hud.coords uses the abbreviation "Kon"
            // instead of the "Pos" used by most other tables.
            s_extra[ModLanguage.Türkçe] = new Dictionary<string, string>
            {
                ["tab.keys"] = "KONTROLLER",
                ["tab.help"] = "REHBER",
                ["tab.settings"] = "SEÇENEKLER",
                ["tab.tool"] = "FIRÇA",
                ["tab.advanced"] = "KAYITLILAR",
                ["btn.close"] = "Kapat",
                ["btn.get"] = "Aracı al",
                ["set.quick"] = "Hızlı işlemler",
                ["set.tool"] = "Araç",
                ["set.view"] = "Görünüm",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "Sunucu (öncelikli)",
                ["set.general"] = "Genel",
                ["set.preview"] = "Önizleme",
                ["set.snapshots"] = "Arazi anlık görüntüleri (yedek)",
                ["set.stamps"] = "Damgalar (kopyala/yapıştır ve kaydet)",
                ["set.keybinds"] = "Tuşlar",
                ["set.profiles"] = "Profiller (fırça kaydet/yükle)",
                ["set.language"] = "Dil",
                ["key.apply"] = "Uygula (basılı tut)",
                ["key.radiusUp"] = "Yarıçap +",
                ["key.radiusDown"] = "Yarıçap -",
                ["key.cycleOp"] = "İşlemi değiştir",
                ["key.cycleShape"] = "Şekli değiştir",
                ["key.cyclePaint"] = "Boyayı değiştir",
                ["key.aimMod"] = "Ayaklara düzle (mod)",
                ["key.undo"] = "Geri al",
                ["key.redo"] = "Yinele",
                ["key.eyedrop"] = "Yüksekliği sabitle (damlalık)",
                ["key.heightAdjustUp"] = "Sabit yükseklik +0.1 m",
                ["key.heightAdjustDown"] = "Sabit yükseklik -0.1 m",
                ["key.rampMode"] = "Rampa modu",
                ["key.radial"] = "Radyal menü (basılı tut)",
                ["key.give"] = "Aracı al",
                ["key.menu"] = "Bu menüyü aç",
                ["key.adjust"] = "Ayar modu",
                ["key.copyStamp"] = "Alanı kopyala (damga)",
                ["key.pasteStamp"] = "Alanı yapıştır (damga, 2 tık)",
                ["key.cycleStamp"] = "Sonraki damga (geçmiş)",
                ["key.cycleStampBack"] = "Önceki damga (geçmiş)",
                ["key.cycleProfile"] = "Sonraki profil",
                ["key.slopeHeatmap"] = "Eğim haritasını aç/kapa",
                ["key.heightHeatmap"] = "Yükseklik haritasını aç/kapa",
                ["op.flatten"] = "Düzle",
                ["op.raise"] = "Yükselt",
                ["op.lower"] = "Alçalt",
                ["op.smooth"] = "Yumuşat",
                ["op.paint"] = "Boya",
                ["op.restore"] = "Geri yükle",
                ["op.ramp"] = "Rampa",
                ["op.shore"] = "Kıyı",
                ["op.snow"] = "Kar",
                ["shape.circle"] = "Daire",
                ["shape.square"] = "Kare",
                ["shape.line"] = "Çizgi",
                ["shape.rect"] = "Dikdörtgen",
                ["shape.poly"] = "Çokgen",
                ["smooth.full"] = "Tam",
                ["smooth.bumps"] = "Sadece tümsek",
                ["smooth.dips"] = "Sadece çukurlar",
                ["rampmode.two"] = "İki nokta",
                ["rampmode.fixed"] = "Sabit açı",
                ["rampmode.path"] = "Bağlantılı yol",
                ["falloff.pointy"] = "Sivri",
                ["falloff.flat"] = "Düz",
                ["falloff.smooth"] = "Yumuşak",
                ["falloff.linear"] = "Doğrusal",
                ["stamptool.main"] = "Fırça gibi",
                ["stamptool.any"] = "Herhangi",
                ["stamptool.pickaxe"] = "Kazma",
                ["stamptool.rod"] = "TerrainForge Asası",
                ["hud.radius"] = "yarıçap",
                ["hud.aimed"] = "hedeflenen",
                ["hud.slope"] = "eğim",
                ["hud.target"] = "hedef",
                ["hud.fixed"] = "sabit",
                ["hud.undo"] = "geri al",
                ["hud.redo"] = "yinele",
                ["hud.capped"] = "sınırlı",
                ["hud.blocked"] = "SUNUCU: ENGELLİ",
                ["hud.ward"] = "WARD: ERİŞİM YOK",
                ["hud.adjust"] = "AYAR MODU",
                ["hud.coords"] = "Kon",
                ["hud.stampReady"] = "DAMGA HAZIR",
                ["hud.stampEmpty"] = "DAMGA boş — Ctrl+Shift+C alanı kopyalar",
                ["hud.stampNoTool"] = "damga aracı takılı değil",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V yapıştır (2 tık)",
                ["hud.snow.put"] = "kar koy",
                ["hud.snow.clear"] = "karı kaldır",
                ["act.clearmarks"] = "İşaretleri temizle",
                ["act.copystamp"] = "Alanı kopyala (Ctrl+Shift+C)",
                ["act.eyedrop"] = "Yüksekliği sabitle",
                ["act.pastestamp"] = "Alanı yapıştır (önizleme)",
                ["act.stampprev"] = "Önceki damga (geçmiş)",
                ["radial.hint"] = "Bırak = uygula  ·  tekerlek = seçenek  ·  Esc = iptal",
                ["radial.cancel"] = "İptal",
                ["tut.1"] = "TerrainForge hazır: şekillendirmek için Uygula'yı basılı tut.",
                ["tut.2"] = "Q = işlemler · F5 = menü ve yardım.",
                ["help.what.t"] = "Ne yapar",
                ["help.tool.t"] = "Araç",
                ["help.ops.t"] = "İşlemler",
                ["help.controls.t"] = "Kontroller",
                ["help.preview.t"] = "Önizleme",
                ["help.stamp.t"] = "Araziyi kopyala / yapıştır (damgalar)",
                ["help.mp.t"] = "Çok oyunculu",
                ["help.save.t"] = "Yeniden yükle / kaydet"
            };
            // Simplified Chinese entries, with the same key layout. Parentheses are full-width （）,
            // and tut.1 quotes the Apply action in 「」 corner brackets.
            s_extra[ModLanguage.中文] = new Dictionary<string, string>
            {
                ["tab.keys"] = "操作",
                ["tab.help"] = "指南",
                ["tab.settings"] = "选项",
                ["tab.tool"] = "笔刷",
                ["tab.advanced"] = "已保存",
                ["btn.close"] = "关闭",
                ["btn.get"] = "获取工具",
                ["set.quick"] = "快捷操作",
                ["set.tool"] = "工具",
                ["set.view"] = "视图",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "服务器（优先）",
                ["set.general"] = "常规",
                ["set.preview"] = "预览",
                ["set.snapshots"] = "地形快照（备份）",
                ["set.stamps"] = "印章（复制/粘贴并保存）",
                ["set.keybinds"] = "按键",
                ["set.profiles"] = "配置（保存/加载刷子）",
                ["set.language"] = "语言",
                ["key.apply"] = "应用（按住）",
                ["key.radiusUp"] = "半径 +",
                ["key.radiusDown"] = "半径 -",
                ["key.cycleOp"] = "切换操作",
                ["key.cycleShape"] = "切换形状",
                ["key.cyclePaint"] = "切换涂料",
                ["key.aimMod"] = "对齐到脚下（修饰）",
                ["key.undo"] = "撤销",
                ["key.redo"] = "重做",
                ["key.eyedrop"] = "固定高度（吸管）",
                ["key.heightAdjustUp"] = "固定高度 +0.1 m",
                ["key.heightAdjustDown"] = "固定高度 -0.1 m",
                ["key.rampMode"] = "坡道模式",
                ["key.radial"] = "环形菜单（按住）",
                ["key.give"] = "获取工具",
                ["key.menu"] = "打开此菜单",
                ["key.adjust"] = "调整模式",
                ["key.copyStamp"] = "复制区域（印章）",
                ["key.pasteStamp"] = "粘贴区域（印章，2 次）",
                ["key.cycleStamp"] = "下一个印章（历史）",
                ["key.cycleStampBack"] = "上一个印章（历史）",
                ["key.cycleProfile"] = "下一个配置",
                ["key.slopeHeatmap"] = "切换坡度热图",
                ["key.heightHeatmap"] = "切换高度热图",
                ["op.flatten"] = "平整",
                ["op.raise"] = "升高",
                ["op.lower"] = "降低",
                ["op.smooth"] = "平滑",
                ["op.paint"] = "涂抹",
                ["op.restore"] = "还原",
                ["op.ramp"] = "坡道",
                ["op.shore"] = "海岸",
                ["op.snow"] = "雪",
                ["shape.circle"] = "圆形",
                ["shape.square"] = "方形",
                ["shape.line"] = "直线",
                ["shape.rect"] = "矩形",
                ["shape.poly"] = "多边形",
                ["smooth.full"] = "完整",
                ["smooth.bumps"] = "仅凸起",
                ["smooth.dips"] = "仅凹陷",
                ["rampmode.two"] = "两点",
                ["rampmode.fixed"] = "固定角度",
                ["rampmode.path"] = "连续路径",
                ["falloff.pointy"] = "尖顶",
                ["falloff.flat"] = "平顶",
                ["falloff.smooth"] = "平滑",
                ["falloff.linear"] = "线性",
                ["stamptool.main"] = "同刷子",
                ["stamptool.any"] = "任意",
                ["stamptool.pickaxe"] = "镐",
                ["stamptool.rod"] = "TerrainForge 法杖",
                ["hud.radius"] = "半径",
                ["hud.aimed"] = "瞄准",
                ["hud.slope"] = "坡度",
                ["hud.target"] = "目标",
                ["hud.fixed"] = "固定",
                ["hud.undo"] = "撤销",
                ["hud.redo"] = "重做",
                ["hud.capped"] = "已限",
                ["hud.blocked"] = "服务器：已阻止",
                ["hud.ward"] = "禁区：无权限",
                ["hud.adjust"] = "调整模式",
                ["hud.coords"] = "坐标",
                ["hud.stampReady"] = "印章就绪",
                ["hud.stampEmpty"] = "印章为空 — Ctrl+Shift+C 复制区域",
                ["hud.stampNoTool"] = "未装备印章工具",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V 粘贴（2 次）",
                ["hud.snow.put"] = "放置雪",
                ["hud.snow.clear"] = "移除雪",
                ["act.clearmarks"] = "清除标记",
                ["act.copystamp"] = "复制区域（Ctrl+Shift+C）",
                ["act.eyedrop"] = "固定高度",
                ["act.pastestamp"] = "粘贴区域（预览）",
                ["act.stampprev"] = "上一个印章（历史）",
                ["radial.hint"] = "松开以应用  ·  滚轮 = 选项  ·  Esc = 取消",
                ["radial.cancel"] = "取消",
                ["tut.1"] = "TerrainForge 就绪：按住「应用」雕刻。",
                ["tut.2"] = "Q = 操作 · F5 = 菜单和帮助。",
                ["help.what.t"] = "功能说明",
                ["help.tool.t"] = "工具",
                ["help.ops.t"] = "操作",
                ["help.controls.t"] = "操作键",
                ["help.preview.t"] = "预览",
                ["help.stamp.t"] = "复制/粘贴地形（印章）",
                ["help.mp.t"] = "多人游戏",
                ["help.save.t"] = "重新加载/保存"
            };
            // Traditional Chinese entries, keyed by ModLanguage.繁體中文. They follow the same key
            // layout as the Simplified Chinese table, with Traditional characters and some
            // different terms, such as 復原 for undo.
            s_extra[ModLanguage.繁體中文] = new Dictionary<string, string>
            {
                ["tab.keys"] = "操作",
                ["tab.help"] = "指南",
                ["tab.settings"] = "選項",
                ["tab.tool"] = "筆刷",
                ["tab.advanced"] = "已儲存",
                ["btn.close"] = "關閉",
                ["btn.get"] = "取得工具",
                ["set.quick"] = "快捷操作",
                ["set.tool"] = "工具",
                ["set.view"] = "檢視",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "伺服器（優先）",
                ["set.general"] = "一般",
                ["set.preview"] = "預覽",
                ["set.snapshots"] = "地形快照（備份）",
                ["set.stamps"] = "印章（複製/貼上並儲存）",
                ["set.keybinds"] = "按鍵",
                ["set.profiles"] = "設定檔（儲存/載入刷子）",
                ["set.language"] = "語言",
                ["key.apply"] = "套用（按住）",
                ["key.radiusUp"] = "半徑 +",
                ["key.radiusDown"] = "半徑 -",
                ["key.cycleOp"] = "切換操作",
                ["key.cycleShape"] = "切換形狀",
                ["key.cyclePaint"] = "切換塗料",
                ["key.aimMod"] = "對齊腳下（修飾）",
                ["key.undo"] = "復原",
                ["key.redo"] = "重做",
                ["key.eyedrop"] = "固定高度（滴管）",
                ["key.heightAdjustUp"] = "固定高度 +0.1 m",
                ["key.heightAdjustDown"] = "固定高度 -0.1 m",
                ["key.rampMode"] = "坡道模式",
                ["key.radial"] = "環形選單（按住）",
                ["key.give"] = "取得工具",
                ["key.menu"] = "開啟此選單",
                ["key.adjust"] = "調整模式",
                ["key.copyStamp"] = "複製區域（印章）",
                ["key.pasteStamp"] = "貼上區域（印章，2 次）",
                ["key.cycleStamp"] = "下一個印章（歷史）",
                ["key.cycleStampBack"] = "上一個印章（歷史）",
                ["key.cycleProfile"] = "下一個設定檔",
                ["key.slopeHeatmap"] = "切換坡度熱圖",
                ["key.heightHeatmap"] = "切換高度熱圖",
                ["op.flatten"] = "平整",
                ["op.raise"] = "升高",
                ["op.lower"] = "降低",
                ["op.smooth"] = "平滑",
                ["op.paint"] = "塗抹",
                ["op.restore"] = "還原",
                ["op.ramp"] = "坡道",
                ["op.shore"] = "海岸",
                ["op.snow"] = "雪",
                ["shape.circle"] = "圓形",
                ["shape.square"] = "方形",
                ["shape.line"] = "直線",
                ["shape.rect"] = "矩形",
                ["shape.poly"] = "多邊形",
                ["smooth.full"] = "完整",
                ["smooth.bumps"] = "僅凸起",
                ["smooth.dips"] = "僅凹陷",
                ["rampmode.two"] = "兩點",
                ["rampmode.fixed"] = "固定角度",
                ["rampmode.path"] = "連續路徑",
                ["falloff.pointy"] = "尖頂",
                ["falloff.flat"] = "平頂",
                ["falloff.smooth"] = "平滑",
                ["falloff.linear"] = "線性",
                ["stamptool.main"] = "同刷子",
                ["stamptool.any"] = "任意",
                ["stamptool.pickaxe"] = "鎬",
                ["stamptool.rod"] = "TerrainForge 法杖",
                ["hud.radius"] = "半徑",
                ["hud.aimed"] = "瞄準",
                ["hud.slope"] = "坡度",
                ["hud.target"] = "目標",
                ["hud.fixed"] = "固定",
                ["hud.undo"] = "復原",
                ["hud.redo"] = "重做",
                ["hud.capped"] = "已限",
                ["hud.blocked"] = "伺服器：已阻止",
                ["hud.ward"] = "禁區：無權限",
                ["hud.adjust"] = "調整模式",
                ["hud.coords"] = "座標",
                ["hud.stampReady"] = "印章就緒",
                ["hud.stampEmpty"] = "印章為空 — Ctrl+Shift+C 複製區域",
                ["hud.stampNoTool"] = "未裝備印章工具",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V 貼上（2 次）",
                ["hud.snow.put"] = "放置雪",
                ["hud.snow.clear"] = "移除雪",
                ["act.clearmarks"] = "清除標記",
                ["act.copystamp"] = "複製區域（Ctrl+Shift+C）",
                ["act.eyedrop"] = "固定高度",
                ["act.pastestamp"] = "貼上區域（預覽）",
                ["act.stampprev"] = "上一個印章（歷史）",
                ["radial.hint"] = "放開以套用  ·  滾輪 = 選項  ·  Esc = 取消",
                ["radial.cancel"] = "取消",
                ["tut.1"] = "TerrainForge 就緒：按住「套用」雕刻。",
                ["tut.2"] = "Q = 操作 · F5 = 選單與說明。",
                ["help.what.t"] = "功能說明",
                ["help.tool.t"] = "工具",
                ["help.ops.t"] = "操作",
                ["help.controls.t"] = "操作鍵",
                ["help.preview.t"] = "預覽",
                ["help.stamp.t"] = "複製/貼上地形（印章）",
                ["help.mp.t"] = "多人遊戲",
                ["help.save.t"] = "重新載入/儲存"
            };
            // Japanese entries, with the same key layout. tab.keys, help.ops.t and help.controls.t
            // all read 操作, so three keys share one visible word. hud.ward renders the ward as 結界.
            s_extra[ModLanguage.日本語] = new Dictionary<string, string>
            {
                ["tab.keys"] = "操作",
                ["tab.help"] = "ガイド",
                ["tab.settings"] = "オプション",
                ["tab.tool"] = "ブラシ",
                ["tab.advanced"] = "保存",
                ["btn.close"] = "閉じる",
                ["btn.get"] = "ツールを入手",
                ["set.quick"] = "クイック操作",
                ["set.tool"] = "ツール",
                ["set.view"] = "表示",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "サーバー（優先）",
                ["set.general"] = "一般",
                ["set.preview"] = "プレビュー",
                ["set.snapshots"] = "地形スナップショット（バックアップ）",
                ["set.stamps"] = "スタンプ（コピー/貼付/保存）",
                ["set.keybinds"] = "キー割当",
                ["set.profiles"] = "プロファイル（ブラシ保存/読込）",
                ["set.language"] = "言語",
                ["key.apply"] = "適用（長押し）",
                ["key.radiusUp"] = "半径 +",
                ["key.radiusDown"] = "半径 -",
                ["key.cycleOp"] = "操作を切替",
                ["key.cycleShape"] = "形状を切替",
                ["key.cyclePaint"] = "塗装を切替",
                ["key.aimMod"] = "足元に水平（修飾）",
                ["key.undo"] = "元に戻す",
                ["key.redo"] = "やり直す",
                ["key.eyedrop"] = "高さを固定（スポイト）",
                ["key.heightAdjustUp"] = "固定高さ +0.1 m",
                ["key.heightAdjustDown"] = "固定高さ -0.1 m",
                ["key.rampMode"] = "ランプモード",
                ["key.radial"] = "ラジアルメニュー（長押し）",
                ["key.give"] = "ツールを入手",
                ["key.menu"] = "このメニューを開く",
                ["key.adjust"] = "調整モード",
                ["key.copyStamp"] = "範囲をコピー（スタンプ）",
                ["key.pasteStamp"] = "範囲を貼り付け（スタンプ、2 回）",
                ["key.cycleStamp"] = "次のスタンプ（履歴）",
                ["key.cycleStampBack"] = "前のスタンプ（履歴）",
                ["key.cycleProfile"] = "次のプロファイル",
                ["key.slopeHeatmap"] = "傾斜マップ切替",
                ["key.heightHeatmap"] = "高さマップ切替",
                ["op.flatten"] = "平らにする",
                ["op.raise"] = "盛り上げ",
                ["op.lower"] = "下げる",
                ["op.smooth"] = "なめらか",
                ["op.paint"] = "塗装",
                ["op.restore"] = "復元",
                ["op.ramp"] = "ランプ",
                ["op.shore"] = "岸",
                ["op.snow"] = "雪",
                ["shape.circle"] = "円",
                ["shape.square"] = "四角",
                ["shape.line"] = "線",
                ["shape.rect"] = "長方形",
                ["shape.poly"] = "多角形",
                ["smooth.full"] = "全体",
                ["smooth.bumps"] = "出っ張りのみ",
                ["smooth.dips"] = "くぼみのみ",
                ["rampmode.two"] = "2 点",
                ["rampmode.fixed"] = "固定角度",
                ["rampmode.path"] = "連結経路",
                ["falloff.pointy"] = "とがり",
                ["falloff.flat"] = "フラット",
                ["falloff.smooth"] = "なめらか",
                ["falloff.linear"] = "リニア",
                ["stamptool.main"] = "ブラシと同じ",
                ["stamptool.any"] = "任意",
                ["stamptool.pickaxe"] = "つるはし",
                ["stamptool.rod"] = "TerrainForge ロッド",
                ["hud.radius"] = "半径",
                ["hud.aimed"] = "照準",
                ["hud.slope"] = "傾斜",
                ["hud.target"] = "ターゲット",
                ["hud.fixed"] = "固定",
                ["hud.undo"] = "元に戻す",
                ["hud.redo"] = "やり直す",
                ["hud.capped"] = "上限",
                ["hud.blocked"] = "サーバー：禁止",
                ["hud.ward"] = "結界：アクセス不可",
                ["hud.adjust"] = "調整モード",
                ["hud.coords"] = "座標",
                ["hud.stampReady"] = "スタンプ準備完了",
                ["hud.stampEmpty"] = "スタンプ空 — Ctrl+Shift+C で範囲コピー",
                ["hud.stampNoTool"] = "スタンプツール未装備",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V で貼付（2 回）",
                ["hud.snow.put"] = "雪を置く",
                ["hud.snow.clear"] = "雪を除去",
                ["act.clearmarks"] = "マークを消去",
                ["act.copystamp"] = "範囲をコピー（Ctrl+Shift+C）",
                ["act.eyedrop"] = "高さを固定",
                ["act.pastestamp"] = "範囲を貼り付け（プレビュー）",
                ["act.stampprev"] = "前のスタンプ（履歴）",
                ["radial.hint"] = "離して適用  ·  ホイール = 選択  ·  Esc = 取消",
                ["radial.cancel"] = "キャンセル",
                ["tut.1"] = "TerrainForge 準備完了：適用を長押しで彫ります。",
                ["tut.2"] = "Q = 操作 · F5 = メニューとヘルプ。",
                ["help.what.t"] = "できること",
                ["help.tool.t"] = "ツール",
                ["help.ops.t"] = "操作",
                ["help.controls.t"] = "操作",
                ["help.preview.t"] = "プレビュー",
                ["help.stamp.t"] = "地形のコピー/貼付（スタンプ）",
                ["help.mp.t"] = "マルチプレイ",
                ["help.save.t"] = "再読込/保存"
            };
            // Korean entries, the last table built here, with the same key layout. Parentheses are
            // written directly after the word with no space, as in 적용(길게 누름).
            s_extra[ModLanguage.한국어] = new Dictionary<string, string>
            {
                ["tab.keys"] = "조작",
                ["tab.help"] = "안내",
                ["tab.settings"] = "옵션",
                ["tab.tool"] = "브러시",
                ["tab.advanced"] = "저장",
                ["btn.close"] = "닫기",
                ["btn.get"] = "도구 받기",
                ["set.quick"] = "빠른 작업",
                ["set.tool"] = "도구",
                ["set.view"] = "보기",
                ["set.vanilla"] = "Vanilla",
                ["set.server"] = "서버(우선)",
                ["set.general"] = "일반",
                ["set.preview"] = "미리보기",
                ["set.snapshots"] = "지형 스냅샷(백업)",
                ["set.stamps"] = "스탬프(복사/붙여넣기/저장)",
                ["set.keybinds"] = "키 설정",
                ["set.profiles"] = "프로필(브러시 저장/불러오기)",
                ["set.language"] = "언어",
                ["key.apply"] = "적용(길게 누름)",
                ["key.radiusUp"] = "반지름 +",
                ["key.radiusDown"] = "반지름 -",
                ["key.cycleOp"] = "작업 전환",
                ["key.cycleShape"] = "모양 전환",
                ["key.cyclePaint"] = "페인트 전환",
                ["key.aimMod"] = "발 기준 평탄화(보조)",
                ["key.undo"] = "실행 취소",
                ["key.redo"] = "다시 실행",
                ["key.eyedrop"] = "높이 고정(스포이드)",
                ["key.heightAdjustUp"] = "고정 높이 +0.1 m",
                ["key.heightAdjustDown"] = "고정 높이 -0.1 m",
                ["key.rampMode"] = "경사로 모드",
                ["key.radial"] = "방사형 메뉴(길게 누름)",
                ["key.give"] = "도구 받기",
                ["key.menu"] = "이 메뉴 열기",
                ["key.adjust"] = "조정 모드",
                ["key.copyStamp"] = "영역 복사(스탬프)",
                ["key.pasteStamp"] = "영역 붙여넣기(스탬프, 2회)",
                ["key.cycleStamp"] = "다음 스탬프(기록)",
                ["key.cycleStampBack"] = "이전 스탬프(기록)",
                ["key.cycleProfile"] = "다음 프로필",
                ["key.slopeHeatmap"] = "경사 히트맵 전환",
                ["key.heightHeatmap"] = "높이 히트맵 전환",
                ["op.flatten"] = "평탄화",
                ["op.raise"] = "올리기",
                ["op.lower"] = "내리기",
                ["op.smooth"] = "부드럽게",
                ["op.paint"] = "페인트",
                ["op.restore"] = "복원",
                ["op.ramp"] = "경사로",
                ["op.shore"] = "해안",
                ["op.snow"] = "눈",
                ["shape.circle"] = "원",
                ["shape.square"] = "정사각형",
                ["shape.line"] = "선",
                ["shape.rect"] = "사각형",
                ["shape.poly"] = "다각형",
                ["smooth.full"] = "전체",
                ["smooth.bumps"] = "돌출만",
                ["smooth.dips"] = "함몰만",
                ["rampmode.two"] = "두 점",
                ["rampmode.fixed"] = "고정 각도",
                ["rampmode.path"] = "연결 경로",
                ["falloff.pointy"] = "뾰족",
                ["falloff.flat"] = "평평",
                ["falloff.smooth"] = "부드럽게",
                ["falloff.linear"] = "선형",
                ["stamptool.main"] = "브러시와 동일",
                ["stamptool.any"] = "아무거나",
                ["stamptool.pickaxe"] = "곡괭이",
                ["stamptool.rod"] = "TerrainForge 지팡이",
                ["hud.radius"] = "반지름",
                ["hud.aimed"] = "조준",
                ["hud.slope"] = "경사",
                ["hud.target"] = "목표",
                ["hud.fixed"] = "고정",
                ["hud.undo"] = "실행 취소",
                ["hud.redo"] = "다시 실행",
                ["hud.capped"] = "제한",
                ["hud.blocked"] = "서버: 차단됨",
                ["hud.ward"] = "와드: 접근 불가",
                ["hud.adjust"] = "조정 모드",
                ["hud.coords"] = "좌표",
                ["hud.stampReady"] = "스탬프 준비됨",
                ["hud.stampEmpty"] = "스탬프 비어 있음 — Ctrl+Shift+C로 영역 복사",
                ["hud.stampNoTool"] = "스탬프 도구 미장착",
                ["hud.stampPasteHint"] = "Ctrl+Shift+V 붙여넣기(2회)",
                ["hud.snow.put"] = "눈 쌓기",
                ["hud.snow.clear"] = "눈 제거",
                ["act.clearmarks"] = "표시 지우기",
                ["act.copystamp"] = "영역 복사(Ctrl+Shift+C)",
                ["act.eyedrop"] = "높이 고정",
                ["act.pastestamp"] = "영역 붙여넣기(미리보기)",
                ["act.stampprev"] = "이전 스탬프(기록)",
                ["radial.hint"] = "놓아서 적용  ·  휠 = 옵션  ·  Esc = 취소",
                ["radial.cancel"] = "취소",
                ["tut.1"] = "TerrainForge 준비됨: 적용을 길게 눌러 조각하세요.",
                ["tut.2"] = "Q = 작업 · F5 = 메뉴 및 도움말.",
                ["help.what.t"] = "기능",
                ["help.tool.t"] = "도구",
                ["help.ops.t"] = "작업",
                ["help.controls.t"] = "조작",
                ["help.preview.t"] = "미리보기",
                ["help.stamp.t"] = "지형 복사/붙여넣기(스탬프)",
                ["help.mp.t"] = "멀티플레이",
                ["help.save.t"] = "다시 불러오기/저장"
            };
            // These three calls run last, in this order, after s_texts and s_extra are both
            // assigned, so any use they make of either field finds it already set. An exception
            // thrown in any of them fails the static constructor as a whole.
            ExtraTexts();
            ExtraHelp();
            ExtraFreeCam();
        }
    }
}
