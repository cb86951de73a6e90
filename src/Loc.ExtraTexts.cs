using System.Collections.Generic;

namespace TerrainForge
{
    internal static partial class Loc
    {
        /// <summary>Registers this batch of translated strings for twelve
        /// languages.</summary>
        private static void ExtraTexts()
        {
            // French

            Add(ModLanguage.Français, new Dictionary<string, string>

            {

                ["set.search"] = "Rechercher",



                ["keys.hint.idle"]     = "Cliquez sur une touche puis appuyez sur la nouvelle.",

                ["keys.hint.capture"]  = "Appuyez sur une touche ou un bouton de souris...   (\u00C9chap annule)",

                ["keys.press"]         = "< appuyez sur une touche... >",



                ["hist.title"] = "Historique d'annulation (\u00E9tapes enregistr\u00E9es)",

                ["hist.exact"] = "Exact (0-500) :",

                ["hist.saved"] = "Enregistr\u00E9s : annuler {0}  \u00B7  r\u00E9tablir {1}",



                ["set.brush"]         = "Pinceau (clic pour changer)",

                ["set.sizes"]         = "Tailles (glisser)",

                ["set.tooltint"]      = "Teinter l'outil",

                ["set.toolcolor"]     = "Couleur de l'outil",

                ["set.operation"]     = "Op\u00E9ration",

                ["set.shape"]         = "Forme",

                ["set.paint"]         = "Peinture",

                ["set.rampmode"]      = "Mode rampe",

                ["set.smoothmode"]    = "Mode lissage",

                ["set.radius"]        = "Rayon",

                ["set.softness"]      = "Douceur",

                ["set.angle"]         = "Angle de rampe",

                ["set.raisedelta"]    = "Monter/descendre (m)",

                ["set.paintstrength"] = "Force de peinture",

                ["set.falloff"]       = "Att\u00E9nuation Monter/Descendre",

                ["set.shoreoffset"]   = "Rivage au-dessus de l'eau (m)",

                ["set.fixedheight"]   = "Hauteur fixe (m) :",

                ["set.fix"]           = "Fixer",

                ["set.release"]       = "Lib\u00E9rer",



                ["set.snapshotempty"] = "(aucun instantan\u00E9 enregistr\u00E9)",

                ["snap.saved"]   = "Instantan\u00E9 enregistr\u00E9 : {0} ({1} zones).",

                ["snap.empty"]   = "Rien \u00E0 enregistrer : aucune \u00E9dition dans l'historique.",

                ["snap.loaded"]  = "Instantan\u00E9 charg\u00E9 : {0}.",

                ["snap.missing"] = "Terrain absent dans {0} zone(s) : importez pr\u00E8s du lieu.",

                ["snap.badfile"] = "Fichier invalide ou version incompatible.",

                ["snap.ioerror"] = "Erreur de fichier : {0}",

                ["snap.max"]     = "Limite d'instantan\u00E9s atteinte, supprimez-en un.",

                ["snap.badname"] = "Nom invalide.",



                ["set.guides"]         = "Rep\u00E8res",

                ["set.slopeheatmap"]   = "Carte de pente",

                ["set.heightheatmap"]  = "Carte de hauteur",

                ["set.effects"]        = "Effets (poussi\u00E8re+son)",

                ["set.autogive"]       = "Donner l'outil \u00E0 l'entr\u00E9e",

                ["set.nocost"]         = "Aucun co\u00FBt de construction",

                ["set.protected"]      = "Ignorer les zones prot\u00E9g\u00E9es",

                ["set.deltalimit"]     = "D\u00E9passer la limite +-8 m",

                ["set.allow"]          = "Serveur : autoriser l'\u00E9dition",

                ["set.adminonly"]      = "Serveur : admins seulement",

                ["set.profilesave"]    = "Enregistrer le profil",

                ["set.resetkeys"]      = "R\u00E9initialiser les raccourcis",

                ["set.profilename"]    = "Nom :",

                ["set.stampname"]      = "Nom du tampon :",

                ["set.stampsave"]      = "Enregistrer le tampon",

                ["set.stampload"]      = "Charger le tampon :",

                ["set.stamploadbtn"]   = "Charger dans le presse-papiers",

                ["set.stampnoclip"]    = "Aucun tampon dans le presse-papiers. Copiez avec Ctrl+Maj+C.",

                ["set.stampempty"]     = "(aucun tampon enregistr\u00E9)",

                ["set.stamptool"]      = "Outil tampon",

                ["set.profileload"]    = "Charger",

                ["set.profileempty"]   = "(aucun profil enregistr\u00E9)",



                ["flash.rampmode.path"]    = "Mode rampe : sentier",

                ["shorefalloff.linear"]    = "Lin\u00E9aire",

                ["shorefalloff.smooth"]    = "Doux",

                ["shorefalloff.flat"]      = "Plat",

                ["shorefalloff.pointy"]    = "Pointu",

                ["hud.flash.falloff"]      = "Att\u00E9nuation : {0}",

                ["key.op.flatten"]         = "Op : Aplanir",

                ["key.op.raise"]           = "Op : Monter",

                ["key.op.lower"]           = "Op : Descendre",

                ["key.op.smooth"]          = "Op : Lisser",

                ["key.op.paint"]           = "Op : Peindre",

                ["key.op.restore"]         = "Op : Restaurer",

                ["key.op.ramp"]            = "Op : Rampe",

                ["key.op.shore"]           = "Op : Rivage",

                ["key.op.snow"]            = "Op : Neige",



                ["flash.stamp.copied"]     = "Tampon copi\u00E9 : {0} cases",

                ["flash.stamp.empty"]      = "Tampon vide : rien \u00E0 copier",

                ["flash.stamp.preview"]    = "Coller le tampon : clic pour confirmer, molette=pivoter, Maj+molette=\u00E9chelle, \u00C9chap=annuler",

                ["flash.stamp.pasted"]     = "Tampon coll\u00E9",

                ["flash.stamp.cycled"]     = "Historique des tampons : {0}",

                ["flash.stamp.noTool"]     = "Outil tampon non \u00E9quip\u00E9",



                ["hud.path.idle"]          = "SENTIER : marquez des points",

                ["hud.path.mark"]          = "SENTIER : {0} points (double-clic ferme)",

                ["hud.path"]               = "sentier",

                ["msg.path.point"]         = "Sentier : point {0}. Double-clic pour fermer et appliquer.",

                ["msg.path.done"]          = "Sentier appliqu\u00E9 ({0} points).",

                ["msg.path.fail"]          = "Sentier : aucun terrain dans la zone.",

                ["msg.ramp.markA"]         = "Rampe : point A marqu\u00E9. Visez le point B et appuyez \u00E0 nouveau sur appliquer.",

                ["msg.ramp.close"]         = "Rampe : les points A et B sont trop proches.",

                ["msg.ramp.doneAB"]        = "Rampe cr\u00E9\u00E9e de A \u00E0 B.",

                ["msg.ramp.fail"]          = "Rampe : impossible de cr\u00E9er (points trop courts ou sans terrain).",

                ["msg.ramp.fixmark"]       = "Rampe angle {0}\u00B0 : point A marqu\u00E9. Visez la direction et appuyez \u00E0 nouveau sur appliquer.",

                ["msg.ramp.fixdone"]       = "Rampe {0}\u00B0 cr\u00E9\u00E9e ({1} {2:0.0} m sur {3:0.0} m).",

                ["msg.ramp.up"]            = "monte",

                ["msg.ramp.down"]          = "descend",

                ["msg.line.markA"]         = "Ligne : point A marqu\u00E9. Visez B et appuyez \u00E0 nouveau sur appliquer.",

                ["msg.line.close"]         = "Ligne : A et B sont trop proches.",

                ["msg.line.done"]          = "Ligne appliqu\u00E9e.",

                ["msg.line.fail"]          = "Ligne : aucun terrain dans la zone.",

                ["msg.rect.markA"]         = "Rectangle : coin A marqu\u00E9. Visez le coin B et appuyez \u00E0 nouveau.",

                ["msg.rect.small"]         = "Rectangle : trop petit (minimum 1\u00D71 m).",

                ["msg.rect.done"]          = "Rectangle appliqu\u00E9.",

                ["msg.rect.fail"]          = "Rectangle : aucun terrain dans la zone.",

                ["msg.poly.point"]         = "Polygone : point {0}. Double-clic pour fermer et appliquer.",

                ["msg.poly.done"]          = "Polygone appliqu\u00E9 ({0} points).",

                ["msg.poly.fail"]          = "Polygone : aucun terrain dans la zone.",



                ["flash.undo"]              = "Annul\u00E9 (restant {0})",

                ["flash.undo.op"]           = "Annul\u00E9 : {0} ({1} restant)",

                ["flash.redo"]              = "R\u00E9tabli (restant {0})",

                ["flash.redo.op"]           = "R\u00E9tabli : {0} ({1} restant)",

                ["flash.nothing.undo"]      = "Rien \u00E0 annuler",

                ["flash.nothing.redo"]      = "Rien \u00E0 r\u00E9tablir",

                ["flash.picked"]            = "Hauteur fix\u00E9e : {0} m (Aplanir l'utilisera)",

                ["flash.released"]          = "Hauteur lib\u00E9r\u00E9e (Aplanir revient \u00E0 la vis\u00E9e)",

                ["flash.rampmode.fixed"]    = "Mode rampe : angle fixe {0}\u00B0",

                ["flash.rampmode.two"]      = "Mode rampe : deux points",

                ["flash.angle"]             = "Angle de rampe : {0}\u00B0",



                ["srv.adminonly"]           = "Seuls les administrateurs peuvent modifier le terrain sur ce serveur.",

                ["srv.blocked"]             = "Ce serveur n'autorise pas l'\u00E9dition du terrain.",

                ["srv.ward"]                = "Aucun acc\u00E8s dans cette zone prot\u00E9g\u00E9e (ward).",

                ["set.respectwards"]        = "RespectWards (wards \u00E9trangers)",

                ["set.radiuscap"]           = "Plafond rayon (serveur)",

                ["set.deltacap"]            = "Plafond d\u00E9nivel\u00E9 (serveur)",

                ["set.chunkcomps"]          = "Cases par image",

                ["flash.applying"]          = "Application\u2026",

                ["flash.adjust.on"]   = "Mode ajustement : la molette change le rayon (zoom fig\u00E9)",

                ["flash.adjust.off"]  = "Mode ajustement : d\u00E9sactiv\u00E9",



                ["hud.rampA"]   = "RAMPE : point A fix\u00E9, visez B",

                ["hud.avg"]     = "moyenne voisins",

                ["hud.bumps"]   = "bosses seules",

                ["hud.dips"]    = "creux seuls",

                ["hud.shore"]   = "rivage",

                ["hud.original"]= "original",

                ["hud.perapp"]  = "m/appl.",



                ["hud.markAB"]   = "marquez A et B",

                ["hud.markA"]    = "marquez A",

                ["hud.markpts"]  = "marquez des points",

                ["hud.line.idle"]= "LIGNE : marquez A et B",

                ["hud.line.mark"]= "LIGNE : A fix\u00E9, visez B",

                ["hud.rect.idle"]= "RECT : marquez deux coins",

                ["hud.rect.mark"]= "RECT : coin A fix\u00E9, visez B",

                ["hud.poly.idle"]= "POLY : marquez des points",

                ["hud.poly.mark"]= "POLY : {0} points (double-clic ferme)",

                ["hud.ramp.fixed.idle"]  = "rampe {0}\u00B0 : marquez A",

                ["hud.ramp.fixed.mark"]  = "{0}\u00B0 : A \u2192 B",

                ["act.diag"]    = "Diagnostic mat\u00E9riau (log)",

                ["act.diagfail"]= "Aucun terrain sous le curseur",

                ["keys.resetdone"] = "Raccourcis r\u00E9initialis\u00E9s aux valeurs par d\u00E9faut.",

                ["set.blockvanilla"]  = "Bloquer les outils de terrain vanilla",

            });


            // German

            Add(ModLanguage.Deutsch, new Dictionary<string, string>

            {

                ["set.search"] = "Suchen",



                ["keys.hint.idle"]     = "Klicke eine Taste, dann dr\u00FCcke die neue.",

                ["keys.hint.capture"]  = "Dr\u00FCcke eine Taste oder Maustaste...   (Esc bricht ab)",

                ["keys.press"]         = "< Taste dr\u00FCcken... >",



                ["hist.title"] = "R\u00FCckg\u00E4ngig-Verlauf (gespeicherte Schritte)",

                ["hist.exact"] = "Exakt (0-500):",

                ["hist.saved"] = "Gespeichert: R\u00FCckg\u00E4ngig {0}  \u00B7  Wiederholen {1}",



                ["set.brush"]         = "Pinsel (klicken zum Wechseln)",

                ["set.sizes"]         = "Gr\u00F6\u00DFen (ziehen)",

                ["set.tooltint"]      = "Werkzeug einf\u00E4rben",

                ["set.toolcolor"]     = "Werkzeugfarbe",

                ["set.operation"]     = "Operation",

                ["set.shape"]         = "Form",

                ["set.paint"]         = "Farbe",

                ["set.rampmode"]      = "Rampenmodus",

                ["set.smoothmode"]    = "Gl\u00E4ttungsmodus",

                ["set.radius"]        = "Radius",

                ["set.softness"]      = "Weichheit",

                ["set.angle"]         = "Rampenwinkel",

                ["set.raisedelta"]    = "Anheben/Senken (m)",

                ["set.paintstrength"] = "Farbst\u00E4rke",

                ["set.falloff"]       = "Abfall Anheben/Senken",

                ["set.shoreoffset"]   = "Ufer \u00FCber Wasser (m)",

                ["set.fixedheight"]   = "Feste H\u00F6he (m):",

                ["set.fix"]           = "Fixieren",

                ["set.release"]       = "L\u00F6sen",



                ["set.snapshotempty"] = "(keine gespeicherten Snapshots)",

                ["snap.saved"]   = "Snapshot gespeichert: {0} ({1} Kacheln).",

                ["snap.empty"]   = "Nichts zu speichern: keine \u00C4nderungen im Verlauf.",

                ["snap.loaded"]  = "Snapshot geladen: {0}.",

                ["snap.missing"] = "Gel\u00E4nde fehlt in {0} Kachel(n): in der N\u00E4he importieren.",

                ["snap.badfile"] = "Ung\u00FCltige Datei oder inkompatible Version.",

                ["snap.ioerror"] = "Dateifehler: {0}",

                ["snap.max"]     = "Snapshot-Limit erreicht, einen l\u00F6schen.",

                ["snap.badname"] = "Ung\u00FCltiger Name.",



                ["set.guides"]         = "Hilfslinien",

                ["set.slopeheatmap"]   = "Neigungs-Heatmap",

                ["set.heightheatmap"]  = "H\u00F6hen-Heatmap",

                ["set.effects"]        = "Effekte (Staub+Ton)",

                ["set.autogive"]       = "Werkzeug beim Betreten geben",

                ["set.nocost"]         = "Keine Baukosten",

                ["set.protected"]      = "Gesch\u00FCtzte Zonen ignorieren",

                ["set.deltalimit"]     = "Limit +-8 m \u00FCberschreiten",

                ["set.allow"]          = "Server: Bearbeitung erlauben",

                ["set.adminonly"]      = "Server: nur Admins",

                ["set.profilesave"]    = "Profil speichern",

                ["set.resetkeys"]      = "Tastenbelegung zur\u00FCcksetzen",

                ["set.profilename"]    = "Name:",

                ["set.stampname"]      = "Stempelname:",

                ["set.stampsave"]      = "Stempel speichern",

                ["set.stampload"]      = "Stempel laden:",

                ["set.stamploadbtn"]   = "In Zwischenablage laden",

                ["set.stampnoclip"]    = "Kein Stempel in der Zwischenablage. Mit Strg+Umschalt+C kopieren.",

                ["set.stampempty"]     = "(keine gespeicherten Stempel)",

                ["set.stamptool"]      = "Stempelwerkzeug",

                ["set.profileload"]    = "Laden",

                ["set.profileempty"]   = "(keine gespeicherten Profile)",



                ["flash.rampmode.path"]    = "Rampenmodus: Pfad",

                ["shorefalloff.linear"]    = "Linear",

                ["shorefalloff.smooth"]    = "Weich",

                ["shorefalloff.flat"]      = "Flach",

                ["shorefalloff.pointy"]    = "Spitz",

                ["hud.flash.falloff"]      = "Abfall: {0}",

                ["key.op.flatten"]         = "Op: Einebnen",

                ["key.op.raise"]           = "Op: Anheben",

                ["key.op.lower"]           = "Op: Senken",

                ["key.op.smooth"]          = "Op: Gl\u00E4tten",

                ["key.op.paint"]           = "Op: Malen",

                ["key.op.restore"]         = "Op: Wiederherstellen",

                ["key.op.ramp"]            = "Op: Rampe",

                ["key.op.shore"]           = "Op: Ufer",

                ["key.op.snow"]            = "Op: Schnee",



                ["flash.stamp.copied"]     = "Stempel kopiert: {0} Kacheln",

                ["flash.stamp.empty"]      = "Stempel leer: nichts zu kopieren",

                ["flash.stamp.preview"]    = "Stempel einf\u00FCgen: Klick=best\u00E4tigen, Rad=drehen, Umschalt+Rad=skalieren, Esc=abbrechen",

                ["flash.stamp.pasted"]     = "Stempel eingef\u00FCgt",

                ["flash.stamp.cycled"]     = "Stempelverlauf: {0}",

                ["flash.stamp.noTool"]     = "Stempelwerkzeug nicht ausger\u00FCstet",



                ["hud.path.idle"]          = "PFAD: Punkte markieren",

                ["hud.path.mark"]          = "PFAD: {0} Punkte (Doppelklick schlie\u00DFt)",

                ["hud.path"]               = "Pfad",

                ["msg.path.point"]         = "Pfad: Punkt {0}. Doppelklick zum Schlie\u00DFen und Anwenden.",

                ["msg.path.done"]          = "Pfad angewendet ({0} Punkte).",

                ["msg.path.fail"]          = "Pfad: kein Gel\u00E4nde im Bereich.",

                ["msg.ramp.markA"]         = "Rampe: Punkt A markiert. Auf Punkt B zielen und erneut anwenden.",

                ["msg.ramp.close"]         = "Rampe: Punkte A und B liegen zu nah beieinander.",

                ["msg.ramp.doneAB"]        = "Rampe von A nach B erstellt.",

                ["msg.ramp.fail"]          = "Rampe: konnte nicht erstellt werden (Punkte zu kurz oder kein Gel\u00E4nde).",

                ["msg.ramp.fixmark"]       = "Rampe Winkel {0}\u00B0: Punkt A markiert. Richtung zielen und erneut anwenden.",

                ["msg.ramp.fixdone"]       = "Rampe {0}\u00B0 erstellt ({1} {2:0.0} m \u00FCber {3:0.0} m).",

                ["msg.ramp.up"]            = "steigt",

                ["msg.ramp.down"]          = "f\u00E4llt",

                ["msg.line.markA"]         = "Linie: Punkt A markiert. Auf B zielen und erneut anwenden.",

                ["msg.line.close"]         = "Linie: A und B liegen zu nah beieinander.",

                ["msg.line.done"]          = "Linie angewendet.",

                ["msg.line.fail"]          = "Linie: kein Gel\u00E4nde im Bereich.",

                ["msg.rect.markA"]         = "Rechteck: Ecke A markiert. Auf Ecke B zielen und erneut dr\u00FCcken.",

                ["msg.rect.small"]         = "Rechteck: zu klein (mindestens 1\u00D71 m).",

                ["msg.rect.done"]          = "Rechteck angewendet.",

                ["msg.rect.fail"]          = "Rechteck: kein Gel\u00E4nde im Bereich.",

                ["msg.poly.point"]         = "Polygon: Punkt {0}. Doppelklick zum Schlie\u00DFen und Anwenden.",

                ["msg.poly.done"]          = "Polygon angewendet ({0} Punkte).",

                ["msg.poly.fail"]          = "Polygon: kein Gel\u00E4nde im Bereich.",



                ["flash.undo"]              = "R\u00FCckg\u00E4ngig (Rest {0})",

                ["flash.undo.op"]           = "R\u00FCckg\u00E4ngig: {0} ({1} \u00FCbrig)",

                ["flash.redo"]              = "Wiederholt (Rest {0})",

                ["flash.redo.op"]           = "Wiederholt: {0} ({1} \u00FCbrig)",

                ["flash.nothing.undo"]      = "Nichts r\u00FCckg\u00E4ngig zu machen",

                ["flash.nothing.redo"]      = "Nichts zu wiederholen",

                ["flash.picked"]            = "H\u00F6he fixiert: {0} m (Einebnen nutzt sie)",

                ["flash.released"]          = "H\u00F6he gel\u00F6st (Einebnen zur\u00FCck auf Zielh\u00F6he)",

                ["flash.rampmode.fixed"]    = "Rampenmodus: fester Winkel {0}\u00B0",

                ["flash.rampmode.two"]      = "Rampenmodus: zwei Punkte",

                ["flash.angle"]             = "Rampenwinkel: {0}\u00B0",

                ["srv.adminonly"]           = "Nur Admins d\u00FCrfen auf diesem Server Gel\u00E4nde bearbeiten.",

                ["srv.blocked"]             = "Dieser Server erlaubt keine Gel\u00E4ndebearbeitung.",

                ["srv.ward"]                = "Kein Zugriff in dieser gesch\u00FCtzten Zone (Ward).",

                ["set.respectwards"]        = "RespectWards (fremde Wards)",

                ["set.radiuscap"]           = "Radius-Obergrenze (Server)",

                ["set.deltacap"]            = "H\u00F6hen-Obergrenze (Server)",

                ["set.chunkcomps"]          = "Kacheln pro Frame",

                ["flash.applying"]          = "Wird angewendet\u2026",



                ["flash.adjust.on"]   = "Anpassmodus: Rad \u00E4ndert Radius (Zoom fixiert)",

                ["flash.adjust.off"]  = "Anpassmodus: aus",



                // ----------------------------------------------------------------
                // Additional HUD/summary words
                // ----------------------------------------------------------------
                ["hud.rampA"]   = "RAMPE: Punkt A gesetzt, auf B zielen",
                ["hud.avg"]     = "Nachbarmittel",
                ["hud.bumps"]   = "nur Erhebungen",
                ["hud.dips"]    = "nur Senken",
                ["hud.shore"]   = "Ufer",
                ["hud.original"]= "Original",
                ["hud.perapp"]  = "m/Anw.",

                // ----------------------------------------------------------------
                // Canvas / button labels
                // ----------------------------------------------------------------
                ["hud.markAB"]   = "A und B markieren",
                ["hud.markA"]    = "A markieren",
                ["hud.markpts"]  = "Punkte markieren",
                ["hud.line.idle"]= "LINIE: A und B markieren",
                ["hud.line.mark"]= "LINIE: A gesetzt, auf B zielen",
                ["hud.rect.idle"]= "RECHTECK: zwei Ecken markieren",
                ["hud.rect.mark"]= "RECHTECK: Ecke A gesetzt, auf B zielen",
                ["hud.poly.idle"]= "POLY: Punkte markieren",
                ["hud.poly.mark"]= "POLY: {0} Punkte (Doppelklick schlie\u00DFt)",
                ["hud.ramp.fixed.idle"]  = "Rampe {0}\u00B0: A markieren",
                ["hud.ramp.fixed.mark"]  = "{0}\u00B0: A \u2192 B",
                ["act.diag"]    = "Materialdiagnose (Log)",
                ["act.diagfail"]= "Kein Gel\u00E4nde unter dem Cursor",
                ["keys.resetdone"] = "Tastenbelegung auf Standard zur\u00FCckgesetzt.",
                ["set.blockvanilla"]  = "Vanilla-Gel\u00E4ndewerkzeuge blockieren",
            });


            // Italian

            Add(ModLanguage.Italiano, new Dictionary<string, string>

            {

                ["set.search"] = "Cerca",



                ["keys.hint.idle"]     = "Fai clic su un tasto e poi premi il nuovo.",

                ["keys.hint.capture"]  = "Premi un tasto o un pulsante del mouse...   (Esc annulla)",

                ["keys.press"]         = "< premi un tasto... >",



                ["hist.title"] = "Cronologia annulla (passi salvati)",

                ["hist.exact"] = "Esatto (0-500):",

                ["hist.saved"] = "Salvati: annulla {0}  \u00B7  ripeti {1}",



                ["set.brush"]         = "Pennello (clic per cambiare)",

                ["set.sizes"]         = "Dimensioni (trascina)",

                ["set.tooltint"]      = "Tinta lo strumento",

                ["set.toolcolor"]     = "Colore dello strumento",

                ["set.operation"]     = "Operazione",

                ["set.shape"]         = "Forma",

                ["set.paint"]         = "Vernice",

                ["set.rampmode"]      = "Modalit\u00E0 rampa",

                ["set.smoothmode"]    = "Modalit\u00E0 levigatura",

                ["set.radius"]        = "Raggio",

                ["set.softness"]      = "Morbidezza",

                ["set.angle"]         = "Angolo rampa",

                ["set.raisedelta"]    = "Alza/abbassa (m)",

                ["set.paintstrength"] = "Forza vernice",

                ["set.falloff"]       = "Caduta Alza/Abbassa",

                ["set.shoreoffset"]   = "Riva sopra l'acqua (m)",

                ["set.fixedheight"]   = "Altezza fissa (m):",

                ["set.fix"]           = "Fissa",

                ["set.release"]       = "Rilascia",



                ["set.snapshotempty"] = "(nessun snapshot salvato)",

                ["snap.saved"]   = "Snapshot salvato: {0} ({1} riquadri).",

                ["snap.empty"]   = "Niente da salvare: nessuna modifica nella cronologia.",

                ["snap.loaded"]  = "Snapshot caricato: {0}.",

                ["snap.missing"] = "Terreno mancante in {0} riquadro/i: importa vicino al luogo.",

                ["snap.badfile"] = "File non valido o versione incompatibile.",

                ["snap.ioerror"] = "Errore file: {0}",

                ["snap.max"]     = "Limite di snapshot raggiunto, eliminane uno.",

                ["snap.badname"] = "Nome non valido.",



                ["set.guides"]         = "Guide",

                ["set.slopeheatmap"]   = "Mappa pendenza",

                ["set.heightheatmap"]  = "Mappa altezza",

                ["set.effects"]        = "Effetti (polvere+suono)",

                ["set.autogive"]       = "Dai lo strumento all'ingresso",

                ["set.nocost"]         = "Nessun costo di costruzione",

                ["set.protected"]      = "Ignora zone protette",

                ["set.deltalimit"]     = "Supera il limite +-8 m",

                ["set.allow"]          = "Server: consenti modifica",

                ["set.adminonly"]      = "Server: solo admin",

                ["set.profilesave"]    = "Salva profilo",

                ["set.resetkeys"]      = "Reimposta scorciatoie",

                ["set.profilename"]    = "Nome:",

                ["set.stampname"]      = "Nome timbro:",

                ["set.stampsave"]      = "Salva timbro",

                ["set.stampload"]      = "Carica timbro:",

                ["set.stamploadbtn"]   = "Carica negli appunti",

                ["set.stampnoclip"]    = "Nessun timbro negli appunti. Copia con Ctrl+Shift+C.",

                ["set.stampempty"]     = "(nessun timbro salvato)",

                ["set.stamptool"]      = "Strumento timbro",

                ["set.profileload"]    = "Carica",

                ["set.profileempty"]   = "(nessun profilo salvato)",



                ["flash.rampmode.path"]    = "Modalit\u00E0 rampa: sentiero",

                ["shorefalloff.linear"]    = "Lineare",

                ["shorefalloff.smooth"]    = "Morbido",

                ["shorefalloff.flat"]      = "Piatto",

                ["shorefalloff.pointy"]    = "Appuntito",

                ["hud.flash.falloff"]      = "Caduta: {0}",

                ["key.op.flatten"]         = "Op: Spiana",

                ["key.op.raise"]           = "Op: Alza",

                ["key.op.lower"]           = "Op: Abbassa",

                ["key.op.smooth"]          = "Op: Leviga",

                ["key.op.paint"]           = "Op: Dipingi",

                ["key.op.restore"]         = "Op: Ripristina",

                ["key.op.ramp"]            = "Op: Rampa",

                ["key.op.shore"]           = "Op: Riva",

                ["key.op.snow"]            = "Op: Neve",



                ["flash.stamp.copied"]     = "Timbro copiato: {0} riquadri",

                ["flash.stamp.empty"]      = "Timbro vuoto: niente da copiare",

                ["flash.stamp.preview"]    = "Incolla timbro: clic per confermare, rotella=ruota, Shift+rotella=scala, Esc=annulla",

                ["flash.stamp.pasted"]     = "Timbro incollato",

                ["flash.stamp.cycled"]     = "Cronologia timbri: {0}",

                ["flash.stamp.noTool"]     = "Strumento timbro non equipaggiato",



                ["hud.path.idle"]          = "SENTIERO: segna i punti",

                ["hud.path.mark"]          = "SENTIERO: {0} punti (doppio clic chiude)",

                ["hud.path"]               = "sentiero",

                ["msg.path.point"]         = "Sentiero: punto {0}. Doppio clic per chiudere e applicare.",

                ["msg.path.done"]          = "Sentiero applicato ({0} punti).",

                ["msg.path.fail"]          = "Sentiero: nessun terreno nell'area.",

                ["msg.ramp.markA"]         = "Rampa: punto A segnato. Mira al punto B e premi di nuovo applica.",

                ["msg.ramp.close"]         = "Rampa: i punti A e B sono troppo vicini.",

                ["msg.ramp.doneAB"]        = "Rampa creata da A a B.",

                ["msg.ramp.fail"]          = "Rampa: impossibile creare (punti troppo corti o senza terreno).",

                ["msg.ramp.fixmark"]       = "Rampa angolo {0}\u00B0: punto A segnato. Mira la direzione e premi di nuovo applica.",

                ["msg.ramp.fixdone"]       = "Rampa {0}\u00B0 creata ({1} {2:0.0} m su {3:0.0} m).",

                ["msg.ramp.up"]            = "sale",

                ["msg.ramp.down"]          = "scende",

                ["msg.line.markA"]         = "Linea: punto A segnato. Mira a B e premi di nuovo applica.",

                ["msg.line.close"]         = "Linea: A e B sono troppo vicini.",

                ["msg.line.done"]          = "Linea applicata.",

                ["msg.line.fail"]          = "Linea: nessun terreno nell'area.",

                ["msg.rect.markA"]         = "Rettangolo: angolo A segnato. Mira all'angolo B e premi di nuovo.",

                ["msg.rect.small"]         = "Rettangolo: troppo piccolo (minimo 1\u00D71 m).",

                ["msg.rect.done"]          = "Rettangolo applicato.",

                ["msg.rect.fail"]          = "Rettangolo: nessun terreno nell'area.",

                ["msg.poly.point"]         = "Poligono: punto {0}. Doppio clic per chiudere e applicare.",

                ["msg.poly.done"]          = "Poligono applicato ({0} punti).",

                ["msg.poly.fail"]          = "Poligono: nessun terreno nell'area.",



                ["flash.undo"]              = "Annullato (restano {0})",

                ["flash.undo.op"]           = "Annullato: {0} ({1} rimasti)",

                ["flash.redo"]              = "Ripetuto (restano {0})",

                ["flash.redo.op"]           = "Ripetuto: {0} ({1} rimasti)",

                ["flash.nothing.undo"]      = "Niente da annullare",

                ["flash.nothing.redo"]      = "Niente da ripetere",

                ["flash.picked"]            = "Altezza fissata: {0} m (Spiana la user\u00E0)",

                ["flash.released"]          = "Altezza rilasciata (Spiana torna a quella mirata)",

                ["flash.rampmode.fixed"]    = "Modalit\u00E0 rampa: angolo fisso {0}\u00B0",

                ["flash.rampmode.two"]      = "Modalit\u00E0 rampa: due punti",

                ["flash.angle"]             = "Angolo rampa: {0}\u00B0",



                ["srv.adminonly"]           = "Solo gli amministratori possono modificare il terreno su questo server.",

                ["srv.blocked"]             = "Questo server non consente la modifica del terreno.",

                ["srv.ward"]                = "Nessun accesso in questa zona protetta (ward).",

                ["set.respectwards"]        = "RespectWards (ward altrui)",

                ["set.radiuscap"]           = "Limite raggio (server)",

                ["set.deltacap"]            = "Limite dislivello (server)",

                ["set.chunkcomps"]          = "Riquadri per frame",

                ["flash.applying"]          = "Applicazione\u2026",

                ["flash.adjust.on"]   = "Modalit\u00E0 regolazione: la rotella cambia il raggio (zoom bloccato)",

                ["flash.adjust.off"]  = "Modalit\u00E0 regolazione: spenta",



                ["hud.rampA"]   = "RAMPA: punto A impostato, mira a B",

                ["hud.avg"]     = "media vicini",

                ["hud.bumps"]   = "solo dossi",

                ["hud.dips"]    = "solo avvallamenti",

                ["hud.shore"]   = "riva",

                ["hud.original"]= "originale",

                ["hud.perapp"]  = "m/appl.",



                ["hud.markAB"]   = "segna A e B",

                ["hud.markA"]    = "segna A",

                ["hud.markpts"]  = "segna i punti",

                ["hud.line.idle"]= "LINEA: segna A e B",

                ["hud.line.mark"]= "LINEA: A impostato, mira a B",

                ["hud.rect.idle"]= "RETT: segna due angoli",

                ["hud.rect.mark"]= "RETT: angolo A impostato, mira a B",

                ["hud.poly.idle"]= "POLI: segna i punti",

                ["hud.poly.mark"]= "POLI: {0} punti (doppio clic chiude)",

                ["hud.ramp.fixed.idle"]  = "rampa {0}\u00B0: segna A",

                ["hud.ramp.fixed.mark"]  = "{0}\u00B0: A \u2192 B",

                ["act.diag"]    = "Diagnostica materiale (log)",

                ["act.diagfail"]= "Nessun terreno sotto il cursore",

                ["keys.resetdone"] = "Scorciatoie ripristinate ai valori predefiniti.",

                ["set.blockvanilla"]  = "Blocca gli strumenti terreno vanilla",

            });


            // Portuguese

            Add(ModLanguage.Português, new Dictionary<string, string>

            {

                ["set.search"] = "Pesquisar",



                ["keys.hint.idle"]     = "Clique numa tecla e depois pressione a nova.",

                ["keys.hint.capture"]  = "Pressione uma tecla ou bot\u00E3o do mouse...   (Esc cancela)",

                ["keys.press"]         = "< pressione uma tecla... >",



                ["hist.title"] = "Hist\u00F3rico de desfazer (passos salvos)",

                ["hist.exact"] = "Exato (0-500):",

                ["hist.saved"] = "Salvos: desfazer {0}  \u00B7  refazer {1}",



                ["set.brush"]         = "Pincel (clique para trocar)",

                ["set.sizes"]         = "Tamanhos (arrastar)",

                ["set.tooltint"]      = "Tingir a ferramenta",

                ["set.toolcolor"]     = "Cor da ferramenta",

                ["set.operation"]     = "Opera\u00E7\u00E3o",

                ["set.shape"]         = "Forma",

                ["set.paint"]         = "Pintura",

                ["set.rampmode"]      = "Modo rampa",

                ["set.smoothmode"]    = "Modo suavizar",

                ["set.radius"]        = "Raio",

                ["set.softness"]      = "Suavidade",

                ["set.angle"]         = "\u00C2ngulo da rampa",

                ["set.raisedelta"]    = "Subir/descer (m)",

                ["set.paintstrength"] = "For\u00E7a da pintura",

                ["set.falloff"]       = "Queda Subir/Descer",

                ["set.shoreoffset"]   = "Costa acima da \u00E1gua (m)",

                ["set.fixedheight"]   = "Altura fixa (m):",

                ["set.fix"]           = "Fixar",

                ["set.release"]       = "Liberar",



                ["set.snapshotempty"] = "(nenhum snapshot salvo)",

                ["snap.saved"]   = "Snapshot salvo: {0} ({1} \u00E1reas).",

                ["snap.empty"]   = "Nada a salvar: nenhuma edi\u00E7\u00E3o no hist\u00F3rico.",

                ["snap.loaded"]  = "Snapshot carregado: {0}.",

                ["snap.missing"] = "Terreno ausente em {0} \u00E1rea(s): importe perto do local.",

                ["snap.badfile"] = "Arquivo inv\u00E1lido ou vers\u00E3o incompat\u00EDvel.",

                ["snap.ioerror"] = "Erro de arquivo: {0}",

                ["snap.max"]     = "Limite de snapshots atingido, apague um.",

                ["snap.badname"] = "Nome inv\u00E1lido.",



                ["set.guides"]         = "Guias",

                ["set.slopeheatmap"]   = "Mapa de inclina\u00E7\u00E3o",

                ["set.heightheatmap"]  = "Mapa de altura",

                ["set.effects"]        = "Efeitos (poeira+som)",

                ["set.autogive"]       = "Dar ferramenta ao entrar",

                ["set.nocost"]         = "Sem custo de constru\u00E7\u00E3o",

                ["set.protected"]      = "Ignorar zonas protegidas",

                ["set.deltalimit"]     = "Ultrapassar o limite +-8 m",

                ["set.allow"]          = "Servidor: permitir edi\u00E7\u00E3o",

                ["set.adminonly"]      = "Servidor: s\u00F3 admins",

                ["set.profilesave"]    = "Salvar perfil",

                ["set.resetkeys"]      = "Redefinir atalhos",

                ["set.profilename"]    = "Nome:",

                ["set.stampname"]      = "Nome do carimbo:",

                ["set.stampsave"]      = "Salvar carimbo",

                ["set.stampload"]      = "Carregar carimbo:",

                ["set.stamploadbtn"]   = "Carregar na \u00E1rea de transfer\u00EAncia",

                ["set.stampnoclip"]    = "Nenhum carimbo na \u00E1rea de transfer\u00EAncia. Copie com Ctrl+Shift+C.",

                ["set.stampempty"]     = "(nenhum carimbo salvo)",

                ["set.stamptool"]      = "Ferramenta carimbo",

                ["set.profileload"]    = "Carregar",

                ["set.profileempty"]   = "(nenhum perfil salvo)",



                ["flash.rampmode.path"]    = "Modo rampa: trilha",

                ["shorefalloff.linear"]    = "Linear",

                ["shorefalloff.smooth"]    = "Suave",

                ["shorefalloff.flat"]      = "Plano",

                ["shorefalloff.pointy"]    = "Pontudo",

                ["hud.flash.falloff"]      = "Queda: {0}",

                ["key.op.flatten"]         = "Op: Aplanar",

                ["key.op.raise"]           = "Op: Subir",

                ["key.op.lower"]           = "Op: Descer",

                ["key.op.smooth"]          = "Op: Suavizar",

                ["key.op.paint"]           = "Op: Pintar",

                ["key.op.restore"]         = "Op: Restaurar",

                ["key.op.ramp"]            = "Op: Rampa",

                ["key.op.shore"]           = "Op: Costa",

                ["key.op.snow"]            = "Op: Neve",



                ["flash.stamp.copied"]     = "Carimbo copiado: {0} \u00E1reas",

                ["flash.stamp.empty"]      = "Carimbo vazio: nada a copiar",

                ["flash.stamp.preview"]    = "Colar carimbo: clique para confirmar, roda=girar, Shift+roda=escalar, Esc=cancelar",

                ["flash.stamp.pasted"]     = "Carimbo colado",

                ["flash.stamp.cycled"]     = "Hist\u00F3rico de carimbos: {0}",

                ["flash.stamp.noTool"]     = "Ferramenta carimbo n\u00E3o equipada",



                ["hud.path.idle"]          = "TRILHA: marque pontos",

                ["hud.path.mark"]          = "TRILHA: {0} pontos (clique duplo fecha)",

                ["hud.path"]               = "trilha",

                ["msg.path.point"]         = "Trilha: ponto {0}. Clique duplo para fechar e aplicar.",

                ["msg.path.done"]          = "Trilha aplicada ({0} pontos).",

                ["msg.path.fail"]          = "Trilha: sem terreno na \u00E1rea.",

                ["msg.ramp.markA"]         = "Rampa: ponto A marcado. Mire o ponto B e pressione aplicar de novo.",

                ["msg.ramp.close"]         = "Rampa: os pontos A e B est\u00E3o muito pr\u00F3ximos.",

                ["msg.ramp.doneAB"]        = "Rampa criada de A a B.",

                ["msg.ramp.fail"]          = "Rampa: n\u00E3o foi poss\u00EDvel criar (pontos muito curtos ou sem terreno).",

                ["msg.ramp.fixmark"]       = "Rampa \u00E2ngulo {0}\u00B0: ponto A marcado. Mire a dire\u00E7\u00E3o e pressione aplicar de novo.",

                ["msg.ramp.fixdone"]       = "Rampa {0}\u00B0 criada ({1} {2:0.0} m em {3:0.0} m).",

                ["msg.ramp.up"]            = "sobe",

                ["msg.ramp.down"]          = "desce",

                ["msg.line.markA"]         = "Linha: ponto A marcado. Mire B e pressione aplicar de novo.",

                ["msg.line.close"]         = "Linha: A e B est\u00E3o muito pr\u00F3ximos.",

                ["msg.line.done"]          = "Linha aplicada.",

                ["msg.line.fail"]          = "Linha: sem terreno na \u00E1rea.",

                ["msg.rect.markA"]         = "Ret\u00E2ngulo: canto A marcado. Mire o canto B e pressione de novo.",

                ["msg.rect.small"]         = "Ret\u00E2ngulo: muito pequeno (m\u00EDnimo 1\u00D71 m).",

                ["msg.rect.done"]          = "Ret\u00E2ngulo aplicado.",

                ["msg.rect.fail"]          = "Ret\u00E2ngulo: sem terreno na \u00E1rea.",

                ["msg.poly.point"]         = "Pol\u00EDgono: ponto {0}. Clique duplo para fechar e aplicar.",

                ["msg.poly.done"]          = "Pol\u00EDgono aplicado ({0} pontos).",

                ["msg.poly.fail"]          = "Pol\u00EDgono: sem terreno na \u00E1rea.",



                ["flash.undo"]              = "Desfeito (restam {0})",

                ["flash.undo.op"]           = "Desfeito: {0} ({1} restantes)",

                ["flash.redo"]              = "Refeito (restam {0})",

                ["flash.redo.op"]           = "Refeito: {0} ({1} restantes)",

                ["flash.nothing.undo"]      = "Nada para desfazer",

                ["flash.nothing.redo"]      = "Nada para refazer",

                ["flash.picked"]            = "Altura fixada: {0} m (Aplanar vai us\u00E1-la)",

                ["flash.released"]          = "Altura liberada (Aplanar volta \u00E0 mirada)",

                ["flash.rampmode.fixed"]    = "Modo rampa: \u00E2ngulo fixo {0}\u00B0",

                ["flash.rampmode.two"]      = "Modo rampa: dois pontos",

                ["flash.angle"]             = "\u00C2ngulo da rampa: {0}\u00B0",



                ["srv.adminonly"]           = "Apenas administradores podem editar o terreno neste servidor.",

                ["srv.blocked"]             = "Este servidor n\u00E3o permite editar o terreno.",

                ["srv.ward"]                = "Sem acesso nesta zona protegida (ward).",

                ["set.respectwards"]        = "RespectWards (wards de terceiros)",

                ["set.radiuscap"]           = "Teto de raio (servidor)",

                ["set.deltacap"]            = "Teto de desn\u00EDvel (servidor)",

                ["set.chunkcomps"]          = "\u00C1reas por quadro",

                ["flash.applying"]          = "Aplicando\u2026",

                ["flash.adjust.on"]   = "Modo ajuste: a roda muda o raio (zoom congelado)",

                ["flash.adjust.off"]  = "Modo ajuste: desligado",



                ["hud.rampA"]   = "RAMPA: ponto A definido, mire B",

                ["hud.avg"]     = "m\u00E9dia vizinhos",

                ["hud.bumps"]   = "s\u00F3 eleva\u00E7\u00F5es",

                ["hud.dips"]    = "s\u00F3 depress\u00F5es",

                ["hud.shore"]   = "costa",

                ["hud.original"]= "original",

                ["hud.perapp"]  = "m/aplic.",



                ["hud.markAB"]   = "marque A e B",

                ["hud.markA"]    = "marque A",

                ["hud.markpts"]  = "marque pontos",

                ["hud.line.idle"]= "LINHA: marque A e B",

                ["hud.line.mark"]= "LINHA: A definido, mire B",

                ["hud.rect.idle"]= "RET\u00C2NG: marque dois cantos",

                ["hud.rect.mark"]= "RET\u00C2NG: canto A definido, mire B",

                ["hud.poly.idle"]= "POLI: marque pontos",

                ["hud.poly.mark"]= "POLI: {0} pontos (clique duplo fecha)",

                ["hud.ramp.fixed.idle"]  = "rampa {0}\u00B0: marque A",

                ["hud.ramp.fixed.mark"]  = "{0}\u00B0: A \u2192 B",

                ["act.diag"]    = "Diagn\u00F3stico de material (log)",

                ["act.diagfail"]= "Nenhum terreno sob o cursor",

                ["keys.resetdone"] = "Atalhos redefinidos para o padr\u00E3o.",

                ["set.blockvanilla"]  = "Bloquear ferramentas de terreno vanilla",

            });


            // Russian

            Add(ModLanguage.Русский, new Dictionary<string, string>

            {

                ["set.search"] = "Поиск",



                ["keys.hint.idle"]     = "Нажмите на клавишу, затем нажмите новую.",

                ["keys.hint.capture"]  = "Нажмите клавишу или кнопку мыши...   (Esc отменяет)",

                ["keys.press"]         = "< нажмите клавишу... >",



                ["hist.title"] = "История отмены (сохранённые шаги)",

                ["hist.exact"] = "Точно (0-500):",

                ["hist.saved"] = "Сохранено: отменить {0}  ·  повторить {1}",



                ["set.brush"]         = "Кисть (нажмите, чтобы изменить)",

                ["set.sizes"]         = "Размеры (перетащите)",

                ["set.tooltint"]      = "Окрасить инструмент",

                ["set.toolcolor"]     = "Цвет инструмента",

                ["set.operation"]     = "Операция",

                ["set.shape"]         = "Форма",

                ["set.paint"]         = "Покраска",

                ["set.rampmode"]      = "Режим рампы",

                ["set.smoothmode"]    = "Режим сглаживания",

                ["set.radius"]        = "Радиус",

                ["set.softness"]      = "Мягкость",

                ["set.angle"]         = "Угол рампы",

                ["set.raisedelta"]    = "Поднять/опустить (м)",

                ["set.paintstrength"] = "Сила покраски",

                ["set.falloff"]       = "Спад Поднять/Опустить",

                ["set.shoreoffset"]   = "Берег над водой (м)",

                ["set.fixedheight"]   = "Фикс. высота (м):",

                ["set.fix"]           = "Зафиксировать",

                ["set.release"]       = "Освободить",



                ["set.snapshotempty"] = "(нет сохранённых снимков)",

                ["snap.saved"]   = "Снимок сохранён: {0} ({1} участков).",

                ["snap.empty"]   = "Нечего сохранять: в истории нет правок.",

                ["snap.loaded"]  = "Снимок загружен: {0}.",

                ["snap.missing"] = "Ландшафт отсутствует в {0} участке(ах): импортируйте рядом с местом.",

                ["snap.badfile"] = "Неверный файл или несовместимая версия.",

                ["snap.ioerror"] = "Ошибка файла: {0}",

                ["snap.max"]     = "Достигнут предел снимков, удалите один.",

                ["snap.badname"] = "Неверное имя.",



                ["set.guides"]         = "Направляющие",

                ["set.slopeheatmap"]   = "Карта уклона",

                ["set.heightheatmap"]  = "Карта высоты",

                ["set.effects"]        = "Эффекты (пыль+звук)",

                ["set.autogive"]       = "Выдавать инструмент при входе",

                ["set.nocost"]         = "Без стоимости постройки",

                ["set.protected"]      = "Игнорировать защищённые зоны",

                ["set.deltalimit"]     = "Превысить предел +-8 м",

                ["set.allow"]          = "Сервер: разрешить правку",

                ["set.adminonly"]      = "Сервер: только админы",

                ["set.profilesave"]    = "Сохранить профиль",

                ["set.resetkeys"]      = "Сбросить клавиши",

                ["set.profilename"]    = "Имя:",

                ["set.stampname"]      = "Имя штампа:",

                ["set.stampsave"]      = "Сохранить штамп",

                ["set.stampload"]      = "Загрузить штамп:",

                ["set.stamploadbtn"]   = "Загрузить в буфер",

                ["set.stampnoclip"]    = "В буфере нет штампа. Скопируйте через Ctrl+Shift+C.",

                ["set.stampempty"]     = "(нет сохранённых штампов)",

                ["set.stamptool"]      = "Инструмент штампа",

                ["set.profileload"]    = "Загрузить",

                ["set.profileempty"]   = "(нет сохранённых профилей)",



                ["flash.rampmode.path"]    = "Режим рампы: тропа",

                ["shorefalloff.linear"]    = "Линейный",

                ["shorefalloff.smooth"]    = "Мягкий",

                ["shorefalloff.flat"]      = "Плоский",

                ["shorefalloff.pointy"]    = "Острый",

                ["hud.flash.falloff"]      = "Спад: {0}",

                ["key.op.flatten"]         = "Оп: Выровнять",

                ["key.op.raise"]           = "Оп: Поднять",

                ["key.op.lower"]           = "Оп: Опустить",

                ["key.op.smooth"]          = "Оп: Сгладить",

                ["key.op.paint"]           = "Оп: Покрасить",

                ["key.op.restore"]         = "Оп: Восстановить",

                ["key.op.ramp"]            = "Оп: Рампа",

                ["key.op.shore"]           = "Оп: Берег",

                ["key.op.snow"]            = "Оп: Снег",



                ["flash.stamp.copied"]     = "Штамп скопирован: {0} участков",

                ["flash.stamp.empty"]      = "Штамп пуст: нечего копировать",

                ["flash.stamp.preview"]    = "Вставка штампа: клик — подтвердить, колесо — повернуть, Shift+колесо — масштаб, Esc — отмена",

                ["flash.stamp.pasted"]     = "Штамп вставлен",

                ["flash.stamp.cycled"]     = "История штампов: {0}",

                ["flash.stamp.noTool"]     = "Инструмент штампа не надет",



                ["hud.path.idle"]          = "ТРОПА: отметьте точки",

                ["hud.path.mark"]          = "ТРОПА: {0} точек (двойной клик закрывает)",

                ["hud.path"]               = "тропа",

                ["msg.path.point"]         = "Тропа: точка {0}. Двойной клик — закрыть и применить.",

                ["msg.path.done"]          = "Тропа применена ({0} точек).",

                ["msg.path.fail"]          = "Тропа: нет ландшафта в зоне.",

                ["msg.ramp.markA"]         = "Рампа: точка A отмечена. Наведите на точку B и снова нажмите применить.",

                ["msg.ramp.close"]         = "Рампа: точки A и B слишком близко.",

                ["msg.ramp.doneAB"]        = "Рампа создана от A к B.",

                ["msg.ramp.fail"]          = "Рампа: не удалось создать (точки слишком короткие или нет ландшафта).",

                ["msg.ramp.fixmark"]       = "Рампа угол {0}°: точка A отмечена. Наведите направление и снова нажмите применить.",

                ["msg.ramp.fixdone"]       = "Рампа {0}° создана ({1} {2:0.0} м на {3:0.0} м).",

                ["msg.ramp.up"]            = "подъём",

                ["msg.ramp.down"]          = "спуск",

                ["msg.line.markA"]         = "Линия: точка A отмечена. Наведите на B и снова нажмите применить.",

                ["msg.line.close"]         = "Линия: A и B слишком близко.",

                ["msg.line.done"]          = "Линия применена.",

                ["msg.line.fail"]          = "Линия: нет ландшафта в зоне.",

                ["msg.rect.markA"]         = "Прямоугольник: угол A отмечен. Наведите на угол B и нажмите снова.",

                ["msg.rect.small"]         = "Прямоугольник: слишком мал (минимум 1×1 м).",

                ["msg.rect.done"]          = "Прямоугольник применён.",

                ["msg.rect.fail"]          = "Прямоугольник: нет ландшафта в зоне.",

                ["msg.poly.point"]         = "Многоугольник: точка {0}. Двойной клик — закрыть и применить.",

                ["msg.poly.done"]          = "Многоугольник применён ({0} точек).",

                ["msg.poly.fail"]          = "Многоугольник: нет ландшафта в зоне.",



                ["flash.undo"]              = "Отменено (осталось {0})",

                ["flash.undo.op"]           = "Отменено: {0} ({1} осталось)",

                ["flash.redo"]              = "Повторено (осталось {0})",

                ["flash.redo.op"]           = "Повторено: {0} ({1} осталось)",

                ["flash.nothing.undo"]      = "Нечего отменить",

                ["flash.nothing.redo"]      = "Нечего повторить",

                ["flash.picked"]            = "Высота зафиксирована: {0} м (Выровнять её использует)",

                ["flash.released"]          = "Высота освобождена (Выровнять вернётся к наведённой)",

                ["flash.rampmode.fixed"]    = "Режим рампы: фикс. угол {0}°",

                ["flash.rampmode.two"]      = "Режим рампы: две точки",

                ["flash.angle"]             = "Угол рампы: {0}°",



                ["srv.adminonly"]           = "Только администраторы могут редактировать ландшафт на этом сервере.",

                ["srv.blocked"]             = "Этот сервер не разрешает редактирование ландшафта.",

                ["srv.ward"]                = "Нет доступа в этой защищённой зоне (ward).",

                ["set.respectwards"]        = "RespectWards (чужие wards)",

                ["set.radiuscap"]           = "Предел радиуса (сервер)",

                ["set.deltacap"]            = "Предел перепада (сервер)",

                ["set.chunkcomps"]          = "Участков за кадр",

                ["flash.applying"]          = "Применение…",

                ["flash.adjust.on"]   = "Режим настройки: колесо меняет радиус (зум заморожен)",

                ["flash.adjust.off"]  = "Режим настройки: выкл",



                ["hud.rampA"]   = "РАМПА: точка A задана, наведите на B",

                ["hud.avg"]     = "среднее соседей",

                ["hud.bumps"]   = "только бугры",

                ["hud.dips"]    = "только впадины",

                ["hud.shore"]   = "берег",

                ["hud.original"]= "исходный",

                ["hud.perapp"]  = "м/прим.",



                ["hud.markAB"]   = "отметьте A и B",

                ["hud.markA"]    = "отметьте A",

                ["hud.markpts"]  = "отметьте точки",

                ["hud.line.idle"]= "ЛИНИЯ: отметьте A и B",

                ["hud.line.mark"]= "ЛИНИЯ: A задана, наведите на B",

                ["hud.rect.idle"]= "ПРЯМОУГ: отметьте два угла",

                ["hud.rect.mark"]= "ПРЯМОУГ: угол A задан, наведите на B",

                ["hud.poly.idle"]= "МНОГОУГ: отметьте точки",

                ["hud.poly.mark"]= "МНОГОУГ: {0} точек (двойной клик закрывает)",

                ["hud.ramp.fixed.idle"]  = "рампа {0}°: отметьте A",

                ["hud.ramp.fixed.mark"]  = "{0}°: A → B",

                ["act.diag"]    = "Диагностика материала (лог)",

                ["act.diagfail"]= "Под курсором нет ландшафта",

                ["keys.resetdone"] = "Клавиши сброшены к значениям по умолчанию.",

                ["set.blockvanilla"]  = "Блокировать ванильные инструменты ландшафта",

            });


            // Ukrainian

            Add(ModLanguage.Українська, new Dictionary<string, string>

            {

                ["set.search"] = "Пошук",



                ["keys.hint.idle"]     = "Натисніть на клавішу, потім натисніть нову.",

                ["keys.hint.capture"]  = "Натисніть клавішу або кнопку миші...   (Esc скасовує)",

                ["keys.press"]         = "< натисніть клавішу... >",



                ["hist.title"] = "Історія скасування (збережені кроки)",

                ["hist.exact"] = "Точно (0-500):",

                ["hist.saved"] = "Збережено: скасувати {0}  ·  повторити {1}",



                ["set.brush"]         = "Пензель (натисніть, щоб змінити)",

                ["set.sizes"]         = "Розміри (перетягніть)",

                ["set.tooltint"]      = "Забарвити інструмент",

                ["set.toolcolor"]     = "Колір інструмента",

                ["set.operation"]     = "Операція",

                ["set.shape"]         = "Форма",

                ["set.paint"]         = "Фарбування",

                ["set.rampmode"]      = "Режим рампи",

                ["set.smoothmode"]    = "Режим згладжування",

                ["set.radius"]        = "Радіус",

                ["set.softness"]      = "М'якість",

                ["set.angle"]         = "Кут рампи",

                ["set.raisedelta"]    = "Підняти/опустити (м)",

                ["set.paintstrength"] = "Сила фарбування",

                ["set.falloff"]       = "Спад Підняти/Опустити",

                ["set.shoreoffset"]   = "Берег над водою (м)",

                ["set.fixedheight"]   = "Фікс. висота (м):",

                ["set.fix"]           = "Зафіксувати",

                ["set.release"]       = "Звільнити",



                ["set.snapshotempty"] = "(немає збережених знімків)",

                ["snap.saved"]   = "Знімок збережено: {0} ({1} ділянок).",

                ["snap.empty"]   = "Нічого зберігати: в історії немає правок.",

                ["snap.loaded"]  = "Знімок завантажено: {0}.",

                ["snap.missing"] = "Ландшафт відсутній у {0} ділянці(ах): імпортуйте поруч із місцем.",

                ["snap.badfile"] = "Невірний файл або несумісна версія.",

                ["snap.ioerror"] = "Помилка файлу: {0}",

                ["snap.max"]     = "Досягнуто ліміту знімків, видаліть один.",

                ["snap.badname"] = "Невірна назва.",



                ["set.guides"]         = "Напрямні",

                ["set.slopeheatmap"]   = "Карта ухилу",

                ["set.heightheatmap"]  = "Карта висоти",

                ["set.effects"]        = "Ефекти (пил+звук)",

                ["set.autogive"]       = "Видавати інструмент при вході",

                ["set.nocost"]         = "Без вартості будівництва",

                ["set.protected"]      = "Ігнорувати захищені зони",

                ["set.deltalimit"]     = "Перевищити ліміт +-8 м",

                ["set.allow"]          = "Сервер: дозволити правку",

                ["set.adminonly"]      = "Сервер: лише адміни",

                ["set.profilesave"]    = "Зберегти профіль",

                ["set.resetkeys"]      = "Скинути клавіші",

                ["set.profilename"]    = "Назва:",

                ["set.stampname"]      = "Назва штампа:",

                ["set.stampsave"]      = "Зберегти штамп",

                ["set.stampload"]      = "Завантажити штамп:",

                ["set.stamploadbtn"]   = "Завантажити в буфер",

                ["set.stampnoclip"]    = "У буфері немає штампа. Скопіюйте через Ctrl+Shift+C.",

                ["set.stampempty"]     = "(немає збережених штампів)",

                ["set.stamptool"]      = "Інструмент штампа",

                ["set.profileload"]    = "Завантажити",

                ["set.profileempty"]   = "(немає збережених профілів)",



                ["flash.rampmode.path"]    = "Режим рампи: стежка",

                ["shorefalloff.linear"]    = "Лінійний",

                ["shorefalloff.smooth"]    = "М'який",

                ["shorefalloff.flat"]      = "Плаский",

                ["shorefalloff.pointy"]    = "Гострий",

                ["hud.flash.falloff"]      = "Спад: {0}",

                ["key.op.flatten"]         = "Оп: Вирівняти",

                ["key.op.raise"]           = "Оп: Підняти",

                ["key.op.lower"]           = "Оп: Опустити",

                ["key.op.smooth"]          = "Оп: Згладити",

                ["key.op.paint"]           = "Оп: Пофарбувати",

                ["key.op.restore"]         = "Оп: Відновити",

                ["key.op.ramp"]            = "Оп: Рампа",

                ["key.op.shore"]           = "Оп: Берег",

                ["key.op.snow"]            = "Оп: Сніг",



                ["flash.stamp.copied"]     = "Штамп скопійовано: {0} ділянок",

                ["flash.stamp.empty"]      = "Штамп порожній: нічого копіювати",

                ["flash.stamp.preview"]    = "Вставка штампа: клік — підтвердити, колесо — повернути, Shift+колесо — масштаб, Esc — скасувати",

                ["flash.stamp.pasted"]     = "Штамп вставлено",

                ["flash.stamp.cycled"]     = "Історія штампів: {0}",

                ["flash.stamp.noTool"]     = "Інструмент штампа не вдягнуто",



                ["hud.path.idle"]          = "СТЕЖКА: позначте точки",

                ["hud.path.mark"]          = "СТЕЖКА: {0} точок (подвійний клік закриває)",

                ["hud.path"]               = "стежка",

                ["msg.path.point"]         = "Стежка: точка {0}. Подвійний клік — закрити й застосувати.",

                ["msg.path.done"]          = "Стежку застосовано ({0} точок).",

                ["msg.path.fail"]          = "Стежка: немає ландшафту в зоні.",

                ["msg.ramp.markA"]         = "Рампа: точку A позначено. Наведіть на точку B і знову натисніть застосувати.",

                ["msg.ramp.close"]         = "Рампа: точки A і B занадто близько.",

                ["msg.ramp.doneAB"]        = "Рампа створена від A до B.",

                ["msg.ramp.fail"]          = "Рампа: не вдалося створити (точки занадто короткі або немає ландшафту).",

                ["msg.ramp.fixmark"]       = "Рампа кут {0}°: точку A позначено. Наведіть напрямок і знову натисніть застосувати.",

                ["msg.ramp.fixdone"]       = "Рампа {0}° створена ({1} {2:0.0} м на {3:0.0} м).",

                ["msg.ramp.up"]            = "підйом",

                ["msg.ramp.down"]          = "спуск",

                ["msg.line.markA"]         = "Лінія: точку A позначено. Наведіть на B і знову натисніть застосувати.",

                ["msg.line.close"]         = "Лінія: A і B занадто близько.",

                ["msg.line.done"]          = "Лінію застосовано.",

                ["msg.line.fail"]          = "Лінія: немає ландшафту в зоні.",

                ["msg.rect.markA"]         = "Прямокутник: кут A позначено. Наведіть на кут B і натисніть знову.",

                ["msg.rect.small"]         = "Прямокутник: занадто малий (мінімум 1×1 м).",

                ["msg.rect.done"]          = "Прямокутник застосовано.",

                ["msg.rect.fail"]          = "Прямокутник: немає ландшафту в зоні.",

                ["msg.poly.point"]         = "Багатокутник: точка {0}. Подвійний клік — закрити й застосувати.",

                ["msg.poly.done"]          = "Багатокутник застосовано ({0} точок).",

                ["msg.poly.fail"]          = "Багатокутник: немає ландшафту в зоні.",



                ["flash.undo"]              = "Скасовано (залишилось {0})",

                ["flash.undo.op"]           = "Скасовано: {0} ({1} залишилось)",

                ["flash.redo"]              = "Повторено (залишилось {0})",

                ["flash.redo.op"]           = "Повторено: {0} ({1} залишилось)",

                ["flash.nothing.undo"]      = "Нічого скасовувати",

                ["flash.nothing.redo"]      = "Нічого повторювати",

                ["flash.picked"]            = "Висоту зафіксовано: {0} м (Вирівняти її використає)",

                ["flash.released"]          = "Висоту звільнено (Вирівняти повернеться до наведеної)",

                ["flash.rampmode.fixed"]    = "Режим рампи: фікс. кут {0}°",

                ["flash.rampmode.two"]      = "Режим рампи: дві точки",

                ["flash.angle"]             = "Кут рампи: {0}°",



                ["srv.adminonly"]           = "Лише адміністратори можуть редагувати ландшафт на цьому сервері.",

                ["srv.blocked"]             = "Цей сервер не дозволяє редагування ландшафту.",

                ["srv.ward"]                = "Немає доступу в цій захищеній зоні (ward).",

                ["set.respectwards"]        = "RespectWards (чужі wards)",

                ["set.radiuscap"]           = "Межа радіуса (сервер)",

                ["set.deltacap"]            = "Межа перепаду (сервер)",

                ["set.chunkcomps"]          = "Ділянок за кадр",

                ["flash.applying"]          = "Застосування…",

                ["flash.adjust.on"]   = "Режим налаштування: колесо змінює радіус (зум заморожено)",

                ["flash.adjust.off"]  = "Режим налаштування: викл",



                ["hud.rampA"]   = "РАМПА: точку A задано, наведіть на B",

                ["hud.avg"]     = "середнє сусідів",

                ["hud.bumps"]   = "лише горби",

                ["hud.dips"]    = "лише западини",

                ["hud.shore"]   = "берег",

                ["hud.original"]= "початковий",

                ["hud.perapp"]  = "м/заст.",



                ["hud.markAB"]   = "позначте A і B",

                ["hud.markA"]    = "позначте A",

                ["hud.markpts"]  = "позначте точки",

                ["hud.line.idle"]= "ЛІНІЯ: позначте A і B",

                ["hud.line.mark"]= "ЛІНІЯ: A задано, наведіть на B",

                ["hud.rect.idle"]= "ПРЯМОКУТ: позначте два кути",

                ["hud.rect.mark"]= "ПРЯМОКУТ: кут A задано, наведіть на B",

                ["hud.poly.idle"]= "БАГАТОКУТ: позначте точки",

                ["hud.poly.mark"]= "БАГАТОКУТ: {0} точок (подвійний клік закриває)",

                ["hud.ramp.fixed.idle"]  = "рампа {0}°: позначте A",

                ["hud.ramp.fixed.mark"]  = "{0}°: A → B",

                ["act.diag"]    = "Діагностика матеріалу (лог)",

                ["act.diagfail"]= "Під курсором немає ландшафту",

                ["keys.resetdone"] = "Клавіші скинуто до значень за замовчуванням.",

                ["set.blockvanilla"]  = "Блокувати ванільні інструменти ландшафту",

            });


            // Polish

            Add(ModLanguage.Polski, new Dictionary<string, string>

            {

                ["set.search"] = "Szukaj",



                ["keys.hint.idle"]     = "Kliknij klawisz, a nast\u0119pnie naci\u015Bnij nowy.",

                ["keys.hint.capture"]  = "Naci\u015Bnij klawisz lub przycisk myszy...   (Esc anuluje)",

                ["keys.press"]         = "< naci\u015Bnij klawisz... >",



                ["hist.title"] = "Historia cofania (zapisane kroki)",

                ["hist.exact"] = "Dok\u0142adnie (0-500):",

                ["hist.saved"] = "Zapisane: cofnij {0}  \u00B7  pon\u00F3w {1}",



                ["set.brush"]         = "P\u0119dzel (kliknij, aby zmieni\u0107)",

                ["set.sizes"]         = "Rozmiary (przeci\u0105gnij)",

                ["set.tooltint"]      = "Barw narz\u0119dzie",

                ["set.toolcolor"]     = "Kolor narz\u0119dzia",

                ["set.operation"]     = "Operacja",

                ["set.shape"]         = "Kszta\u0142t",

                ["set.paint"]         = "Malowanie",

                ["set.rampmode"]      = "Tryb rampy",

                ["set.smoothmode"]    = "Tryb wyg\u0142adzania",

                ["set.radius"]        = "Promie\u0144",

                ["set.softness"]      = "Mi\u0119kko\u015B\u0107",

                ["set.angle"]         = "K\u0105t rampy",

                ["set.raisedelta"]    = "Podnie\u015B/obni\u017C (m)",

                ["set.paintstrength"] = "Si\u0142a malowania",

                ["set.falloff"]       = "Spadek Podnie\u015B/Obni\u017C",

                ["set.shoreoffset"]   = "Brzeg nad wod\u0105 (m)",

                ["set.fixedheight"]   = "Sta\u0142a wysoko\u015B\u0107 (m):",

                ["set.fix"]           = "Ustal",

                ["set.release"]       = "Zwolnij",



                ["set.snapshotempty"] = "(brak zapisanych migawek)",

                ["snap.saved"]   = "Migawka zapisana: {0} ({1} obszar\u00F3w).",

                ["snap.empty"]   = "Nie ma czego zapisa\u0107: brak zmian w historii.",

                ["snap.loaded"]  = "Migawka wczytana: {0}.",

                ["snap.missing"] = "Brak terenu w {0} obszarze/ach: zaimportuj blisko miejsca.",

                ["snap.badfile"] = "Nieprawid\u0142owy plik lub niezgodna wersja.",

                ["snap.ioerror"] = "B\u0142\u0105d pliku: {0}",

                ["snap.max"]     = "Osi\u0105gni\u0119to limit migawek, usu\u0144 jedn\u0105.",

                ["snap.badname"] = "Nieprawid\u0142owa nazwa.",



                ["set.guides"]         = "Prowadnice",

                ["set.slopeheatmap"]   = "Mapa nachylenia",

                ["set.heightheatmap"]  = "Mapa wysoko\u015Bci",

                ["set.effects"]        = "Efekty (kurz+d\u017Awi\u0119k)",

                ["set.autogive"]       = "Daj narz\u0119dzie przy wej\u015Bciu",

                ["set.nocost"]         = "Bez kosztu budowy",

                ["set.protected"]      = "Ignoruj strefy chronione",

                ["set.deltalimit"]     = "Przekrocz limit +-8 m",

                ["set.allow"]          = "Serwer: zezwól na edycj\u0119",

                ["set.adminonly"]      = "Serwer: tylko admini",

                ["set.profilesave"]    = "Zapisz profil",

                ["set.resetkeys"]      = "Zresetuj klawisze",

                ["set.profilename"]    = "Nazwa:",

                ["set.stampname"]      = "Nazwa stempla:",

                ["set.stampsave"]      = "Zapisz stempel",

                ["set.stampload"]      = "Wczytaj stempel:",

                ["set.stamploadbtn"]   = "Wczytaj do schowka",

                ["set.stampnoclip"]    = "Brak stempla w schowku. Skopiuj przez Ctrl+Shift+C.",

                ["set.stampempty"]     = "(brak zapisanych stempli)",

                ["set.stamptool"]      = "Narz\u0119dzie stempla",

                ["set.profileload"]    = "Wczytaj",

                ["set.profileempty"]   = "(brak zapisanych profili)",



                ["flash.rampmode.path"]    = "Tryb rampy: \u015Bcie\u017Cka",

                ["shorefalloff.linear"]    = "Liniowy",

                ["shorefalloff.smooth"]    = "G\u0142adki",

                ["shorefalloff.flat"]      = "P\u0142aski",

                ["shorefalloff.pointy"]    = "Ostry",

                ["hud.flash.falloff"]      = "Spadek: {0}",

                ["key.op.flatten"]         = "Op: Wyr\u00F3wnaj",

                ["key.op.raise"]           = "Op: Podnie\u015B",

                ["key.op.lower"]           = "Op: Obni\u017C",

                ["key.op.smooth"]          = "Op: Wyg\u0142a\u017A",

                ["key.op.paint"]           = "Op: Maluj",

                ["key.op.restore"]         = "Op: Przywr\u00F3\u0107",

                ["key.op.ramp"]            = "Op: Rampa",

                ["key.op.shore"]           = "Op: Brzeg",

                ["key.op.snow"]            = "Op: \u015Ani\u0119g",



                ["flash.stamp.copied"]     = "Stempel skopiowany: {0} obszar\u00F3w",

                ["flash.stamp.empty"]      = "Stempel pusty: nic do skopiowania",

                ["flash.stamp.preview"]    = "Wklej stempel: klik=potwierd\u017A, k\u00F3\u0142ko=obr\u00F3\u0107, Shift+k\u00F3\u0142ko=skala, Esc=anuluj",

                ["flash.stamp.pasted"]     = "Stempel wklejony",

                ["flash.stamp.cycled"]     = "Historia stempli: {0}",

                ["flash.stamp.noTool"]     = "Narz\u0119dzie stempla nieza\u0142o\u017Cone",



                ["hud.path.idle"]          = "\u015ACIE\u017BKA: zaznacz punkty",

                ["hud.path.mark"]          = "\u015ACIE\u017BKA: {0} punkt\u00F3w (podw\u00F3jny klik zamyka)",

                ["hud.path"]               = "\u015Bcie\u017Cka",

                ["msg.path.point"]         = "\u015Acie\u017Cka: punkt {0}. Podw\u00F3jny klik, aby zamkn\u0105\u0107 i zastosowa\u0107.",

                ["msg.path.done"]          = "\u015Acie\u017Cka zastosowana ({0} punkt\u00F3w).",

                ["msg.path.fail"]          = "\u015Acie\u017Cka: brak terenu w obszarze.",

                ["msg.ramp.markA"]         = "Rampa: punkt A zaznaczony. Wyceluj w punkt B i naci\u015Bnij ponownie zastosuj.",

                ["msg.ramp.close"]         = "Rampa: punkty A i B s\u0105 zbyt blisko.",

                ["msg.ramp.doneAB"]        = "Rampa utworzona od A do B.",

                ["msg.ramp.fail"]          = "Rampa: nie uda\u0142o si\u0119 utworzy\u0107 (punkty zbyt kr\u00F3tkie lub brak terenu).",

                ["msg.ramp.fixmark"]       = "Rampa k\u0105t {0}\u00B0: punkt A zaznaczony. Wyceluj kierunek i naci\u015Bnij ponownie zastosuj.",

                ["msg.ramp.fixdone"]       = "Rampa {0}\u00B0 utworzona ({1} {2:0.0} m na {3:0.0} m).",

                ["msg.ramp.up"]            = "wznosi si\u0119",

                ["msg.ramp.down"]          = "opada",

                ["msg.line.markA"]         = "Linia: punkt A zaznaczony. Wyceluj w B i naci\u015Bnij ponownie zastosuj.",

                ["msg.line.close"]         = "Linia: A i B s\u0105 zbyt blisko.",

                ["msg.line.done"]          = "Linia zastosowana.",

                ["msg.line.fail"]          = "Linia: brak terenu w obszarze.",

                ["msg.rect.markA"]         = "Prostok\u0105t: naro\u017Cnik A zaznaczony. Wyceluj w naro\u017Cnik B i naci\u015Bnij ponownie.",

                ["msg.rect.small"]         = "Prostok\u0105t: zbyt ma\u0142y (minimum 1\u00D71 m).",

                ["msg.rect.done"]          = "Prostok\u0105t zastosowany.",

                ["msg.rect.fail"]          = "Prostok\u0105t: brak terenu w obszarze.",

                ["msg.poly.point"]         = "Wielok\u0105t: punkt {0}. Podw\u00F3jny klik, aby zamkn\u0105\u0107 i zastosowa\u0107.",

                ["msg.poly.done"]          = "Wielok\u0105t zastosowany ({0} punkt\u00F3w).",

                ["msg.poly.fail"]          = "Wielok\u0105t: brak terenu w obszarze.",



                ["flash.undo"]              = "Cofni\u0119to (pozosta\u0142o {0})",

                ["flash.undo.op"]           = "Cofni\u0119to: {0} ({1} pozosta\u0142o)",

                ["flash.redo"]              = "Ponowiono (pozosta\u0142o {0})",

                ["flash.redo.op"]           = "Ponowiono: {0} ({1} pozosta\u0142o)",

                ["flash.nothing.undo"]      = "Nie ma czego cofn\u0105\u0107",

                ["flash.nothing.redo"]      = "Nie ma czego ponowi\u0107",

                ["flash.picked"]            = "Wysoko\u015B\u0107 ustalona: {0} m (Wyr\u00F3wnaj jej u\u017Cyje)",

                ["flash.released"]          = "Wysoko\u015B\u0107 zwolniona (Wyr\u00F3wnaj wr\u00F3ci do wycelowanej)",

                ["flash.rampmode.fixed"]    = "Tryb rampy: sta\u0142y k\u0105t {0}\u00B0",

                ["flash.rampmode.two"]      = "Tryb rampy: dwa punkty",

                ["flash.angle"]             = "K\u0105t rampy: {0}\u00B0",



                ["srv.adminonly"]           = "Tylko administratorzy mog\u0105 edytowa\u0107 teren na tym serwerze.",

                ["srv.blocked"]             = "Ten serwer nie pozwala edytowa\u0107 terenu.",

                ["srv.ward"]                = "Brak dost\u0119pu w tej chronionej strefie (ward).",

                ["set.respectwards"]        = "RespectWards (cudze wardy)",

                ["set.radiuscap"]           = "Limit promienia (serwer)",

                ["set.deltacap"]            = "Limit r\u00F3\u017Cnicy wys. (serwer)",

                ["set.chunkcomps"]          = "Obszar\u00F3w na klatk\u0119",

                ["flash.applying"]          = "Stosowanie\u2026",

                ["flash.adjust.on"]   = "Tryb regulacji: k\u00F3\u0142ko zmienia promie\u0144 (zoom zamro\u017Cony)",

                ["flash.adjust.off"]  = "Tryb regulacji: wy\u0142",



                ["hud.rampA"]   = "RAMPA: punkt A ustawiony, wyceluj w B",

                ["hud.avg"]     = "\u015Brednia s\u0105siad\u00F3w",

                ["hud.bumps"]   = "tylko garby",

                ["hud.dips"]    = "tylko do\u0142ki",

                ["hud.shore"]   = "brzeg",

                ["hud.original"]= "orygina\u0142",

                ["hud.perapp"]  = "m/zast.",



                ["hud.markAB"]   = "zaznacz A i B",

                ["hud.markA"]    = "zaznacz A",

                ["hud.markpts"]  = "zaznacz punkty",

                ["hud.line.idle"]= "LINIA: zaznacz A i B",

                ["hud.line.mark"]= "LINIA: A ustawiony, wyceluj w B",

                ["hud.rect.idle"]= "PROSTOK\u0104T: zaznacz dwa naro\u017Cniki",

                ["hud.rect.mark"]= "PROSTOK\u0104T: naro\u017Cnik A ustawiony, wyceluj w B",

                ["hud.poly.idle"]= "WIELOK\u0104T: zaznacz punkty",

                ["hud.poly.mark"]= "WIELOK\u0104T: {0} punkt\u00F3w (podw\u00F3jny klik zamyka)",

                ["hud.ramp.fixed.idle"]  = "rampa {0}\u00B0: zaznacz A",

                ["hud.ramp.fixed.mark"]  = "{0}\u00B0: A \u2192 B",

                ["act.diag"]    = "Diagnostyka materia\u0142u (log)",

                ["act.diagfail"]= "Brak terenu pod kursorem",

                ["keys.resetdone"] = "Klawisze przywr\u00F3cone do domy\u015Blnych.",

                ["set.blockvanilla"]  = "Blokuj waniliowe narz\u0119dzia terenu",

            });


            // Turkish

            Add(ModLanguage.Türkçe, new Dictionary<string, string>

            {

                ["set.search"] = "Ara",



                ["keys.hint.idle"]     = "Bir tu\u015Fa t\u0131klay\u0131n, sonra yenisine bas\u0131n.",

                ["keys.hint.capture"]  = "Bir tu\u015Fa ya da fare d\u00FCmesine bas\u0131n...   (Esc iptal eder)",

                ["keys.press"]         = "< bir tu\u015Fa bas\u0131n... >",



                ["hist.title"] = "Geri alma ge\u00E7mi\u015Fi (kay\u0131tl\u0131 ad\u0131mlar)",

                ["hist.exact"] = "Tam (0-500):",

                ["hist.saved"] = "Kay\u0131tl\u0131: geri al {0}  \u00B7  yinele {1}",



                ["set.brush"]         = "F\u0131r\u00E7a (de\u011Fi\u015Ftirmek i\u00E7in t\u0131kla)",

                ["set.sizes"]         = "Boyutlar (s\u00FCr\u00FCkle)",

                ["set.tooltint"]      = "Arac\u0131 renklendir",

                ["set.toolcolor"]     = "Ara\u00E7 rengi",

                ["set.operation"]     = "\u0130\u015Flem",

                ["set.shape"]         = "\u015Eekil",

                ["set.paint"]         = "Boya",

                ["set.rampmode"]      = "Rampa modu",

                ["set.smoothmode"]    = "Yumu\u015Fatma modu",

                ["set.radius"]        = "Yar\u0131\u00E7ap",

                ["set.softness"]      = "Yumu\u015Fakl\u0131k",

                ["set.angle"]         = "Rampa a\u00E7\u0131s\u0131",

                ["set.raisedelta"]    = "Y\u00FCkselt/al\u00E7alt (m)",

                ["set.paintstrength"] = "Boya g\u00FCc\u00FC",

                ["set.falloff"]       = "D\u00FC\u015F\u00FC\u015F Y\u00FCkselt/Al\u00E7alt",

                ["set.shoreoffset"]   = "Su \u00FCst\u00FC k\u0131y\u0131 (m)",

                ["set.fixedheight"]   = "Sabit y\u00FCkseklik (m):",

                ["set.fix"]           = "Sabitle",

                ["set.release"]       = "Serbest b\u0131rak",



                ["set.snapshotempty"] = "(kay\u0131tl\u0131 anl\u0131k g\u00F6r\u00FCnt\u00FC yok)",

                ["snap.saved"]   = "Anl\u0131k g\u00F6r\u00FCnt\u00FC kaydedildi: {0} ({1} alan).",

                ["snap.empty"]   = "Kaydedilecek yok: ge\u00E7mi\u015Fte d\u00FCzenleme yok.",

                ["snap.loaded"]  = "Anl\u0131k g\u00F6r\u00FCnt\u00FC y\u00FCklendi: {0}.",

                ["snap.missing"] = "{0} alanda arazi eksik: yerin yak\u0131n\u0131nda i\u00E7e aktar\u0131n.",

                ["snap.badfile"] = "Ge\u00E7ersiz dosya veya uyumsuz s\u00FCr\u00FCm.",

                ["snap.ioerror"] = "Dosya hatas\u0131: {0}",

                ["snap.max"]     = "Anl\u0131k g\u00F6r\u00FCnt\u00FC s\u0131n\u0131r\u0131na ula\u015F\u0131ld\u0131, birini silin.",

                ["snap.badname"] = "Ge\u00E7ersiz ad.",



                ["set.guides"]         = "K\u0131lavuzlar",

                ["set.slopeheatmap"]   = "E\u011Fim haritas\u0131",

                ["set.heightheatmap"]  = "Y\u00FCkseklik haritas\u0131",

                ["set.effects"]        = "Efektler (toz+ses)",

                ["set.autogive"]       = "Giri\u015Fte arac\u0131 ver",

                ["set.nocost"]         = "Yap\u0131 maliyeti yok",

                ["set.protected"]      = "Korumal\u0131 alanlar\u0131 yoksay",

                ["set.deltalimit"]     = "+-8 m s\u0131n\u0131r\u0131n\u0131 a\u015Fa",

                ["set.allow"]          = "Sunucu: d\u00FCzenlemeye izin ver",

                ["set.adminonly"]      = "Sunucu: sadece adminler",

                ["set.profilesave"]    = "Profili kaydet",

                ["set.resetkeys"]      = "Tu\u015Flar\u0131 s\u0131f\u0131rla",

                ["set.profilename"]    = "Ad:",

                ["set.stampname"]      = "Damga ad\u0131:",

                ["set.stampsave"]      = "Damgay\u0131 kaydet",

                ["set.stampload"]      = "Damga y\u00FCkle:",

                ["set.stamploadbtn"]   = "Panoya y\u00FCkle",

                ["set.stampnoclip"]    = "Panoda damga yok. Ctrl+Shift+C ile kopyalay\u0131n.",

                ["set.stampempty"]     = "(kay\u0131tl\u0131 damga yok)",

                ["set.stamptool"]      = "Damga arac\u0131",

                ["set.profileload"]    = "Y\u00FCkle",

                ["set.profileempty"]   = "(kay\u0131tl\u0131 profil yok)",



                ["flash.rampmode.path"]    = "Rampa modu: patika",

                ["shorefalloff.linear"]    = "Do\u011Fru\u015Fal",

                ["shorefalloff.smooth"]    = "Yumu\u015Fak",

                ["shorefalloff.flat"]      = "D\u00FCz",

                ["shorefalloff.pointy"]    = "Sivri",

                ["hud.flash.falloff"]      = "D\u00FC\u015F\u00FC\u015F: {0}",

                ["key.op.flatten"]         = "\u0130\u015Fl: D\u00FCzle",

                ["key.op.raise"]           = "\u0130\u015Fl: Y\u00FCkselt",

                ["key.op.lower"]           = "\u0130\u015Fl: Al\u00E7alt",

                ["key.op.smooth"]          = "\u0130\u015Fl: Yumu\u015Fat",

                ["key.op.paint"]           = "\u0130\u015Fl: Boya",

                ["key.op.restore"]         = "\u0130\u015Fl: Geri y\u00FCkle",

                ["key.op.ramp"]            = "\u0130\u015Fl: Rampa",

                ["key.op.shore"]           = "\u0130\u015Fl: K\u0131y\u0131",

                ["key.op.snow"]            = "\u0130\u015Fl: Kar",



                ["flash.stamp.copied"]     = "Damga kopyaland\u0131: {0} alan",

                ["flash.stamp.empty"]      = "Damga bo\u015F: kopyalanacak yok",

                ["flash.stamp.preview"]    = "Damgay\u0131 yap\u0131\u015Ft\u0131r: t\u0131kla=onayla, tekerlek=d\u00F6nd\u00FCr, Shift+tekerlek=\u00F6l\u00E7ekle, Esc=iptal",

                ["flash.stamp.pasted"]     = "Damga yap\u0131\u015Ft\u0131r\u0131ld\u0131",

                ["flash.stamp.cycled"]     = "Damga ge\u00E7mi\u015Fi: {0}",

                ["flash.stamp.noTool"]     = "Damga arac\u0131 tak\u0131l\u0131 de\u011Fil",



                ["hud.path.idle"]          = "PAT\u0130KA: noktalar\u0131 i\u015Faretle",

                ["hud.path.mark"]          = "PAT\u0130KA: {0} nokta (\u00E7ift t\u0131k kapat\u0131r)",

                ["hud.path"]               = "patika",

                ["msg.path.point"]         = "Patika: nokta {0}. Kapatmak ve uygulamak i\u00E7in \u00E7ift t\u0131kla.",

                ["msg.path.done"]          = "Patika uyguland\u0131 ({0} nokta).",

                ["msg.path.fail"]          = "Patika: alanda arazi yok.",

                ["msg.ramp.markA"]         = "Rampa: A noktas\u0131 i\u015Faretlendi. B noktas\u0131na ni\u015Fan al ve tekrar uygula'ya bas.",

                ["msg.ramp.close"]         = "Rampa: A ve B noktalar\u0131 \u00E7ok yak\u0131n.",

                ["msg.ramp.doneAB"]        = "Rampa A'dan B'ye olu\u015Fturuldu.",

                ["msg.ramp.fail"]          = "Rampa: olu\u015Fturulamad\u0131 (noktalar \u00E7ok k\u0131sa veya arazi yok).",

                ["msg.ramp.fixmark"]       = "Rampa a\u00E7\u0131 {0}\u00B0: A noktas\u0131 i\u015Faretlendi. Y\u00F6n\u00FC ni\u015Fan al ve tekrar uygula'ya bas.",

                ["msg.ramp.fixdone"]       = "Rampa {0}\u00B0 olu\u015Fturuldu ({1} {2:0.0} m / {3:0.0} m).",

                ["msg.ramp.up"]            = "y\u00FCkselir",

                ["msg.ramp.down"]          = "al\u00E7al\u0131r",

                ["msg.line.markA"]         = "\u00C7izgi: A noktas\u0131 i\u015Faretlendi. B'ye ni\u015Fan al ve tekrar uygula'ya bas.",

                ["msg.line.close"]         = "\u00C7izgi: A ve B \u00E7ok yak\u0131n.",

                ["msg.line.done"]          = "\u00C7izgi uyguland\u0131.",

                ["msg.line.fail"]          = "\u00C7izgi: alanda arazi yok.",

                ["msg.rect.markA"]         = "Dikd\u00F6rtgen: A k\u00F6\u015Fesi i\u015Faretlendi. B k\u00F6\u015Fesine ni\u015Fan al ve tekrar bas.",

                ["msg.rect.small"]         = "Dikd\u00F6rtgen: \u00E7ok k\u00FC\u00E7\u00FCk (en az 1\u00D71 m).",

                ["msg.rect.done"]          = "Dikd\u00F6rtgen uyguland\u0131.",

                ["msg.rect.fail"]          = "Dikd\u00F6rtgen: alanda arazi yok.",

                ["msg.poly.point"]         = "\u00C7okgen: nokta {0}. Kapatmak ve uygulamak i\u00E7in \u00E7ift t\u0131kla.",

                ["msg.poly.done"]          = "\u00C7okgen uyguland\u0131 ({0} nokta).",

                ["msg.poly.fail"]          = "\u00C7okgen: alanda arazi yok.",



                ["flash.undo"]              = "Geri al\u0131nd\u0131 (kalan {0})",

                ["flash.undo.op"]           = "Geri al\u0131nd\u0131: {0} ({1} kald\u0131)",

                ["flash.redo"]              = "Yinelendi (kalan {0})",

                ["flash.redo.op"]           = "Yinelendi: {0} ({1} kald\u0131)",

                ["flash.nothing.undo"]      = "Geri al\u0131nacak yok",

                ["flash.nothing.redo"]      = "Yineleneyecek yok",

                ["flash.picked"]            = "Y\u00FCkseklik sabitlendi: {0} m (D\u00FCzle bunu kullan\u0131r)",

                ["flash.released"]          = "Y\u00FCkseklik serbest (D\u00FCzle ni\u015Fan al\u0131nana d\u00F6ner)",

                ["flash.rampmode.fixed"]    = "Rampa modu: sabit a\u00E7\u0131 {0}\u00B0",

                ["flash.rampmode.two"]      = "Rampa modu: iki nokta",

                ["flash.angle"]             = "Rampa a\u00E7\u0131s\u0131: {0}\u00B0",



                ["srv.adminonly"]           = "Bu sunucuda araziyi yaln\u0131zca y\u00F6neticiler d\u00FCzenleyebilir.",

                ["srv.blocked"]             = "Bu sunucu arazi d\u00FCzenlemeye izin vermiyor.",

                ["srv.ward"]                = "Bu korumal\u0131 alanda (ward) eri\u015Fim yok.",

                ["set.respectwards"]        = "RespectWards (yabanc\u0131 ward'lar)",

                ["set.radiuscap"]           = "Yar\u0131\u00E7ap s\u0131n\u0131r\u0131 (sunucu)",

                ["set.deltacap"]            = "Y\u00FCkseklik fark\u0131 s\u0131n\u0131r\u0131 (sunucu)",

                ["set.chunkcomps"]          = "Kare ba\u015F\u0131na alan",

                ["flash.applying"]          = "Uygulan\u0131yor\u2026",

                ["flash.adjust.on"]   = "Ayar modu: tekerlek yar\u0131\u00E7ap\u0131 de\u011Fi\u015Ftirir (zoom sabit)",

                ["flash.adjust.off"]  = "Ayar modu: kapal\u0131",



                ["hud.rampA"]   = "RAMPA: A noktas\u0131 ayarland\u0131, B'ye ni\u015Fan al",

                ["hud.avg"]     = "kom\u015Fu ortalamas\u0131",

                ["hud.bumps"]   = "sadece t\u00FCmsekler",

                ["hud.dips"]    = "sadece \u00E7ukurlar",

                ["hud.shore"]   = "k\u0131y\u0131",

                ["hud.original"]= "orijinal",

                ["hud.perapp"]  = "m/uyg.",



                ["hud.markAB"]   = "A ve B'yi i\u015Faretle",

                ["hud.markA"]    = "A'y\u0131 i\u015Faretle",

                ["hud.markpts"]  = "noktalar\u0131 i\u015Faretle",

                ["hud.line.idle"]= "\u00C7\u0130ZG\u0130: A ve B'yi i\u015Faretle",

                ["hud.line.mark"]= "\u00C7\u0130ZG\u0130: A ayarland\u0131, B'ye ni\u015Fan al",

                ["hud.rect.idle"]= "D\u0130KD\u00D6RTGEN: iki k\u00F6\u015Fe i\u015Faretle",

                ["hud.rect.mark"]= "D\u0130KD\u00D6RTGEN: A k\u00F6\u015Fesi ayarland\u0131, B'ye ni\u015Fan al",

                ["hud.poly.idle"]= "\u00C7OKGEN: noktalar\u0131 i\u015Faretle",

                ["hud.poly.mark"]= "\u00C7OKGEN: {0} nokta (\u00E7ift t\u0131k kapat\u0131r)",

                ["hud.ramp.fixed.idle"]  = "rampa {0}\u00B0: A'y\u0131 i\u015Faretle",

                ["hud.ramp.fixed.mark"]  = "{0}\u00B0: A \u2192 B",

                ["act.diag"]    = "Malzeme te\u015Fhisi (log)",

                ["act.diagfail"]= "\u0130mlecin alt\u0131nda arazi yok",

                ["keys.resetdone"] = "Tu\u015Flar varsay\u0131lana s\u0131f\u0131rland\u0131.",

                ["set.blockvanilla"]  = "Vanilla arazi ara\u00E7lar\u0131n\u0131 engelle",

            });


            // Simplified Chinese

            Add(ModLanguage.中文, new Dictionary<string, string>

            {

                ["set.search"] = "搜索",



                ["keys.hint.idle"]     = "点击一个按键，然后按下新按键。",

                ["keys.hint.capture"]  = "按下一个按键或鼠标按钮...   （Esc 取消）",

                ["keys.press"]         = "< 请按一个键... >",



                ["hist.title"] = "撤销历史（已保存步骤）",

                ["hist.exact"] = "精确 (0-500)：",

                ["hist.saved"] = "已保存：撤销 {0}  ·  重做 {1}",



                ["set.brush"]         = "刷子（点击更换）",

                ["set.sizes"]         = "尺寸（拖动）",

                ["set.tooltint"]      = "给工具染色",

                ["set.toolcolor"]     = "工具颜色",

                ["set.operation"]     = "操作",

                ["set.shape"]         = "形状",

                ["set.paint"]         = "涂料",

                ["set.rampmode"]      = "坡道模式",

                ["set.smoothmode"]    = "平滑模式",

                ["set.radius"]        = "半径",

                ["set.softness"]      = "柔和度",

                ["set.angle"]         = "坡道角度",

                ["set.raisedelta"]    = "升高/降低 (m)",

                ["set.paintstrength"] = "涂料强度",

                ["set.falloff"]       = "升/降衰减",

                ["set.shoreoffset"]   = "水上岸高 (m)",

                ["set.fixedheight"]   = "固定高度 (m)：",

                ["set.fix"]           = "固定",

                ["set.release"]       = "释放",



                ["set.snapshotempty"] = "（无已保存快照）",

                ["snap.saved"]   = "快照已保存：{0}（{1} 区块）。",

                ["snap.empty"]   = "无可保存：历史中没有编辑。",

                ["snap.loaded"]  = "快照已加载：{0}。",

                ["snap.missing"] = "{0} 个区块缺少地形：请在该地点附近导入。",

                ["snap.badfile"] = "文件无效或版本不兼容。",

                ["snap.ioerror"] = "文件错误：{0}",

                ["snap.max"]     = "快照数量已达上限，请删除一个。",

                ["snap.badname"] = "名称无效。",



                ["set.guides"]         = "参考线",

                ["set.slopeheatmap"]   = "坡度热图",

                ["set.heightheatmap"]  = "高度热图",

                ["set.effects"]        = "特效（尘土+声音）",

                ["set.autogive"]       = "进入时给予工具",

                ["set.nocost"]         = "无建造消耗",

                ["set.protected"]      = "忽略保护区",

                ["set.deltalimit"]     = "突破 +-8 m 限制",

                ["set.allow"]          = "服务器：允许编辑",

                ["set.adminonly"]      = "服务器：仅管理员",

                ["set.profilesave"]    = "保存配置",

                ["set.resetkeys"]      = "重置按键",

                ["set.profilename"]    = "名称：",

                ["set.stampname"]      = "印章名称：",

                ["set.stampsave"]      = "保存印章",

                ["set.stampload"]      = "加载印章：",

                ["set.stamploadbtn"]   = "加载到剪贴板",

                ["set.stampnoclip"]    = "剪贴板中没有印章。用 Ctrl+Shift+C 复制。",

                ["set.stampempty"]     = "（无已保存印章）",

                ["set.stamptool"]      = "印章工具",

                ["set.profileload"]    = "加载",

                ["set.profileempty"]   = "（无已保存配置）",



                ["flash.rampmode.path"]    = "坡道模式：路径",

                ["shorefalloff.linear"]    = "线性",

                ["shorefalloff.smooth"]    = "平滑",

                ["shorefalloff.flat"]      = "平坦",

                ["shorefalloff.pointy"]    = "尖锐",

                ["hud.flash.falloff"]      = "衰减：{0}",

                ["key.op.flatten"]         = "操作：平整",

                ["key.op.raise"]           = "操作：升高",

                ["key.op.lower"]           = "操作：降低",

                ["key.op.smooth"]          = "操作：平滑",

                ["key.op.paint"]           = "操作：涂抹",

                ["key.op.restore"]         = "操作：还原",

                ["key.op.ramp"]            = "操作：坡道",

                ["key.op.shore"]           = "操作：海岸",

                ["key.op.snow"]            = "操作：雪",



                ["flash.stamp.copied"]     = "印章已复制：{0} 区块",

                ["flash.stamp.empty"]      = "印章为空：无可复制",

                ["flash.stamp.preview"]    = "粘贴印章：点击确认，滚轮=旋转，Shift+滚轮=缩放，Esc=取消",

                ["flash.stamp.pasted"]     = "印章已粘贴",

                ["flash.stamp.cycled"]     = "印章历史：{0}",

                ["flash.stamp.noTool"]     = "未装备印章工具",



                ["hud.path.idle"]          = "路径：标记点",

                ["hud.path.mark"]          = "路径：{0} 个点（双击闭合）",

                ["hud.path"]               = "路径",

                ["msg.path.point"]         = "路径：点 {0}。双击闭合并应用。",

                ["msg.path.done"]          = "路径已应用（{0} 个点）。",

                ["msg.path.fail"]          = "路径：该区域无地形。",

                ["msg.ramp.markA"]         = "坡道：已标记点 A。瞄准点 B 并再次按应用。",

                ["msg.ramp.close"]         = "坡道：点 A 和 B 太近。",

                ["msg.ramp.doneAB"]        = "已创建从 A 到 B 的坡道。",

                ["msg.ramp.fail"]          = "坡道：无法创建（点太短或无地形）。",

                ["msg.ramp.fixmark"]       = "坡道角度 {0}°：已标记点 A。瞄准方向并再次按应用。",

                ["msg.ramp.fixdone"]       = "已创建 {0}° 坡道（{1} 在 {3:0.0} m 内 {2:0.0} m）。",

                ["msg.ramp.up"]            = "上升",

                ["msg.ramp.down"]          = "下降",

                ["msg.line.markA"]         = "直线：已标记点 A。瞄准 B 并再次按应用。",

                ["msg.line.close"]         = "直线：A 和 B 太近。",

                ["msg.line.done"]          = "直线已应用。",

                ["msg.line.fail"]          = "直线：该区域无地形。",

                ["msg.rect.markA"]         = "矩形：已标记角 A。瞄准角 B 并再次按下。",

                ["msg.rect.small"]         = "矩形：太小（最小 1×1 m）。",

                ["msg.rect.done"]          = "矩形已应用。",

                ["msg.rect.fail"]          = "矩形：该区域无地形。",

                ["msg.poly.point"]         = "多边形：点 {0}。双击闭合并应用。",

                ["msg.poly.done"]          = "多边形已应用（{0} 个点）。",

                ["msg.poly.fail"]          = "多边形：该区域无地形。",



                ["flash.undo"]              = "已撤销（剩余 {0}）",

                ["flash.undo.op"]           = "已撤销：{0}（剩余 {1}）",

                ["flash.redo"]              = "已重做（剩余 {0}）",

                ["flash.redo.op"]           = "已重做：{0}（剩余 {1}）",

                ["flash.nothing.undo"]      = "无可撤销",

                ["flash.nothing.redo"]      = "无可重做",

                ["flash.picked"]            = "高度已固定：{0} m（平整将使用它）",

                ["flash.released"]          = "高度已释放（平整回到瞄准高度）",

                ["flash.rampmode.fixed"]    = "坡道模式：固定角度 {0}°",

                ["flash.rampmode.two"]      = "坡道模式：两点",

                ["flash.angle"]             = "坡道角度：{0}°",



                ["srv.adminonly"]           = "此服务器上只有管理员可以编辑地形。",

                ["srv.blocked"]             = "此服务器不允许编辑地形。",

                ["srv.ward"]                = "此保护区（ward）内无访问权限。",

                ["set.respectwards"]        = "RespectWards（他人的 ward）",

                ["set.radiuscap"]           = "半径上限（服务器）",

                ["set.deltacap"]            = "落差上限（服务器）",

                ["set.chunkcomps"]          = "每帧区块数",

                ["flash.applying"]          = "应用中…",

                ["flash.adjust.on"]   = "调整模式：滚轮改变半径（缩放冻结）",

                ["flash.adjust.off"]  = "调整模式：关闭",



                ["hud.rampA"]   = "坡道：已设置点 A，瞄准 B",

                ["hud.avg"]     = "邻域平均",

                ["hud.bumps"]   = "仅凸起",

                ["hud.dips"]    = "仅凹陷",

                ["hud.shore"]   = "海岸",

                ["hud.original"]= "原始",

                ["hud.perapp"]  = "m/次",



                ["hud.markAB"]   = "标记 A 和 B",

                ["hud.markA"]    = "标记 A",

                ["hud.markpts"]  = "标记点",

                ["hud.line.idle"]= "直线：标记 A 和 B",

                ["hud.line.mark"]= "直线：已设置 A，瞄准 B",

                ["hud.rect.idle"]= "矩形：标记两个角",

                ["hud.rect.mark"]= "矩形：已设置角 A，瞄准 B",

                ["hud.poly.idle"]= "多边形：标记点",

                ["hud.poly.mark"]= "多边形：{0} 个点（双击闭合）",

                ["hud.ramp.fixed.idle"]  = "坡道 {0}°：标记 A",

                ["hud.ramp.fixed.mark"]  = "{0}°：A → B",

                ["act.diag"]    = "材质诊断（日志）",

                ["act.diagfail"]= "光标下无地形",

                ["keys.resetdone"] = "按键已恢复默认。",

                ["set.blockvanilla"]  = "屏蔽原版地形工具",

            });


            // Traditional Chinese

            Add(ModLanguage.繁體中文, new Dictionary<string, string>

            {

                ["set.search"] = "搜尋",



                ["keys.hint.idle"]     = "點擊一個按鍵，然後按下新按鍵。",

                ["keys.hint.capture"]  = "按下一個按鍵或滑鼠按鈕...   （Esc 取消）",

                ["keys.press"]         = "< 請按一個鍵... >",



                ["hist.title"] = "復原歷史（已儲存步驟）",

                ["hist.exact"] = "精確 (0-500)：",

                ["hist.saved"] = "已儲存：復原 {0}  ·  重做 {1}",



                ["set.brush"]         = "刷子（點擊更換）",

                ["set.sizes"]         = "尺寸（拖曳）",

                ["set.tooltint"]      = "為工具染色",

                ["set.toolcolor"]     = "工具顏色",

                ["set.operation"]     = "操作",

                ["set.shape"]         = "形狀",

                ["set.paint"]         = "塗料",

                ["set.rampmode"]      = "坡道模式",

                ["set.smoothmode"]    = "平滑模式",

                ["set.radius"]        = "半徑",

                ["set.softness"]      = "柔和度",

                ["set.angle"]         = "坡道角度",

                ["set.raisedelta"]    = "升高/降低 (m)",

                ["set.paintstrength"] = "塗料強度",

                ["set.falloff"]       = "升/降衰減",

                ["set.shoreoffset"]   = "水上岸高 (m)",

                ["set.fixedheight"]   = "固定高度 (m)：",

                ["set.fix"]           = "固定",

                ["set.release"]       = "釋放",



                ["set.snapshotempty"] = "（無已儲存快照）",

                ["snap.saved"]   = "快照已儲存：{0}（{1} 區塊）。",

                ["snap.empty"]   = "無可儲存：歷史中沒有編輯。",

                ["snap.loaded"]  = "快照已載入：{0}。",

                ["snap.missing"] = "{0} 個區塊缺少地形：請在該地點附近匯入。",

                ["snap.badfile"] = "檔案無效或版本不相容。",

                ["snap.ioerror"] = "檔案錯誤：{0}",

                ["snap.max"]     = "快照數量已達上限，請刪除一個。",

                ["snap.badname"] = "名稱無效。",



                ["set.guides"]         = "參考線",

                ["set.slopeheatmap"]   = "坡度熱圖",

                ["set.heightheatmap"]  = "高度熱圖",

                ["set.effects"]        = "特效（塵土+聲音）",

                ["set.autogive"]       = "進入時給予工具",

                ["set.nocost"]         = "無建造消耗",

                ["set.protected"]      = "忽略保護區",

                ["set.deltalimit"]     = "突破 +-8 m 限制",

                ["set.allow"]          = "伺服器：允許編輯",

                ["set.adminonly"]      = "伺服器：僅管理員",

                ["set.profilesave"]    = "儲存設定檔",

                ["set.resetkeys"]      = "重設按鍵",

                ["set.profilename"]    = "名稱：",

                ["set.stampname"]      = "印章名稱：",

                ["set.stampsave"]      = "儲存印章",

                ["set.stampload"]      = "載入印章：",

                ["set.stamploadbtn"]   = "載入到剪貼簿",

                ["set.stampnoclip"]    = "剪貼簿中沒有印章。用 Ctrl+Shift+C 複製。",

                ["set.stampempty"]     = "（無已儲存印章）",

                ["set.stamptool"]      = "印章工具",

                ["set.profileload"]    = "載入",

                ["set.profileempty"]   = "（無已儲存設定檔）",



                ["flash.rampmode.path"]    = "坡道模式：路徑",

                ["shorefalloff.linear"]    = "線性",

                ["shorefalloff.smooth"]    = "平滑",

                ["shorefalloff.flat"]      = "平坦",

                ["shorefalloff.pointy"]    = "尖銳",

                ["hud.flash.falloff"]      = "衰減：{0}",

                ["key.op.flatten"]         = "操作：平整",

                ["key.op.raise"]           = "操作：升高",

                ["key.op.lower"]           = "操作：降低",

                ["key.op.smooth"]          = "操作：平滑",

                ["key.op.paint"]           = "操作：塗抹",

                ["key.op.restore"]         = "操作：還原",

                ["key.op.ramp"]            = "操作：坡道",

                ["key.op.shore"]           = "操作：海岸",

                ["key.op.snow"]            = "操作：雪",



                ["flash.stamp.copied"]     = "印章已複製：{0} 區塊",

                ["flash.stamp.empty"]      = "印章為空：無可複製",

                ["flash.stamp.preview"]    = "貼上印章：點擊確認，滾輪=旋轉，Shift+滾輪=縮放，Esc=取消",

                ["flash.stamp.pasted"]     = "印章已貼上",

                ["flash.stamp.cycled"]     = "印章歷史：{0}",

                ["flash.stamp.noTool"]     = "未裝備印章工具",



                ["hud.path.idle"]          = "路徑：標記點",

                ["hud.path.mark"]          = "路徑：{0} 個點（雙擊閉合）",

                ["hud.path"]               = "路徑",

                ["msg.path.point"]         = "路徑：點 {0}。雙擊閉合並套用。",

                ["msg.path.done"]          = "路徑已套用（{0} 個點）。",

                ["msg.path.fail"]          = "路徑：該區域無地形。",

                ["msg.ramp.markA"]         = "坡道：已標記點 A。瞄準點 B 並再次按套用。",

                ["msg.ramp.close"]         = "坡道：點 A 和 B 太近。",

                ["msg.ramp.doneAB"]        = "已建立從 A 到 B 的坡道。",

                ["msg.ramp.fail"]          = "坡道：無法建立（點太短或無地形）。",

                ["msg.ramp.fixmark"]       = "坡道角度 {0}°：已標記點 A。瞄準方向並再次按套用。",

                ["msg.ramp.fixdone"]       = "已建立 {0}° 坡道（{1} 在 {3:0.0} m 內 {2:0.0} m）。",

                ["msg.ramp.up"]            = "上升",

                ["msg.ramp.down"]          = "下降",

                ["msg.line.markA"]         = "直線：已標記點 A。瞄準 B 並再次按套用。",

                ["msg.line.close"]         = "直線：A 和 B 太近。",

                ["msg.line.done"]          = "直線已套用。",

                ["msg.line.fail"]          = "直線：該區域無地形。",

                ["msg.rect.markA"]         = "矩形：已標記角 A。瞄準角 B 並再次按下。",

                ["msg.rect.small"]         = "矩形：太小（最小 1×1 m）。",

                ["msg.rect.done"]          = "矩形已套用。",

                ["msg.rect.fail"]          = "矩形：該區域無地形。",

                ["msg.poly.point"]         = "多邊形：點 {0}。雙擊閉合並套用。",

                ["msg.poly.done"]          = "多邊形已套用（{0} 個點）。",

                ["msg.poly.fail"]          = "多邊形：該區域無地形。",



                ["flash.undo"]              = "已復原（剩餘 {0}）",

                ["flash.undo.op"]           = "已復原：{0}（剩餘 {1}）",

                ["flash.redo"]              = "已重做（剩餘 {0}）",

                ["flash.redo.op"]           = "已重做：{0}（剩餘 {1}）",

                ["flash.nothing.undo"]      = "無可復原",

                ["flash.nothing.redo"]      = "無可重做",

                ["flash.picked"]            = "高度已固定：{0} m（平整將使用它）",

                ["flash.released"]          = "高度已釋放（平整回到瞄準高度）",

                ["flash.rampmode.fixed"]    = "坡道模式：固定角度 {0}°",

                ["flash.rampmode.two"]      = "坡道模式：兩點",

                ["flash.angle"]             = "坡道角度：{0}°",



                ["srv.adminonly"]           = "此伺服器上只有管理員可以編輯地形。",

                ["srv.blocked"]             = "此伺服器不允許編輯地形。",

                ["srv.ward"]                = "此保護區（ward）內無存取權限。",

                ["set.respectwards"]        = "RespectWards（他人的 ward）",

                ["set.radiuscap"]           = "半徑上限（伺服器）",

                ["set.deltacap"]            = "落差上限（伺服器）",

                ["set.chunkcomps"]          = "每幀區塊數",

                ["flash.applying"]          = "套用中…",

                ["flash.adjust.on"]   = "調整模式：滾輪改變半徑（縮放凍結）",

                ["flash.adjust.off"]  = "調整模式：關閉",



                ["hud.rampA"]   = "坡道：已設定點 A，瞄準 B",

                ["hud.avg"]     = "鄰域平均",

                ["hud.bumps"]   = "僅凸起",

                ["hud.dips"]    = "僅凹陷",

                ["hud.shore"]   = "海岸",

                ["hud.original"]= "原始",

                ["hud.perapp"]  = "m/次",



                ["hud.markAB"]   = "標記 A 和 B",

                ["hud.markA"]    = "標記 A",

                ["hud.markpts"]  = "標記點",

                ["hud.line.idle"]= "直線：標記 A 和 B",

                ["hud.line.mark"]= "直線：已設定 A，瞄準 B",

                ["hud.rect.idle"]= "矩形：標記兩個角",

                ["hud.rect.mark"]= "矩形：已設定角 A，瞄準 B",

                ["hud.poly.idle"]= "多邊形：標記點",

                ["hud.poly.mark"]= "多邊形：{0} 個點（雙擊閉合）",

                ["hud.ramp.fixed.idle"]  = "坡道 {0}°：標記 A",

                ["hud.ramp.fixed.mark"]  = "{0}°：A → B",

                ["act.diag"]    = "材質診斷（日誌）",

                ["act.diagfail"]= "游標下無地形",

                ["keys.resetdone"] = "按鍵已恢復預設。",

                ["set.blockvanilla"]  = "封鎖原版地形工具",

            });


            // Japanese

            Add(ModLanguage.日本語, new Dictionary<string, string>

            {

                ["set.search"] = "検索",



                ["keys.hint.idle"]     = "キーをクリックしてから新しいキーを押します。",

                ["keys.hint.capture"]  = "キーまたはマウスボタンを押してください...   (Esc で取消)",

                ["keys.press"]         = "< キーを押してください... >",



                ["hist.title"] = "元に戻す履歴（保存ステップ）",

                ["hist.exact"] = "正確 (0-500):",

                ["hist.saved"] = "保存: 元に戻す {0}  ·  やり直す {1}",



                ["set.brush"]         = "ブラシ (クリックで変更)",

                ["set.sizes"]         = "サイズ (ドラッグ)",

                ["set.tooltint"]      = "ツールを着色",

                ["set.toolcolor"]     = "ツールの色",

                ["set.operation"]     = "操作",

                ["set.shape"]         = "形状",

                ["set.paint"]         = "塗装",

                ["set.rampmode"]      = "ランプモード",

                ["set.smoothmode"]    = "スムーズモード",

                ["set.radius"]        = "半径",

                ["set.softness"]      = "柔らかさ",

                ["set.angle"]         = "ランプ角度",

                ["set.raisedelta"]    = "上げる/下げる (m)",

                ["set.paintstrength"] = "塗装の強さ",

                ["set.falloff"]       = "上げ/下げの減衰",

                ["set.shoreoffset"]   = "水面上の岸 (m)",

                ["set.fixedheight"]   = "固定高さ (m):",

                ["set.fix"]           = "固定",

                ["set.release"]       = "解除",



                ["set.snapshotempty"] = "(保存されたスナップショットなし)",

                ["snap.saved"]   = "スナップショット保存: {0} ({1} タイル)。",

                ["snap.empty"]   = "保存対象なし: 履歴に編集がありません。",

                ["snap.loaded"]  = "スナップショット読込: {0}。",

                ["snap.missing"] = "{0} タイルで地形がありません: その場所の近くでインポートしてください。",

                ["snap.badfile"] = "無効なファイルまたは非対応バージョン。",

                ["snap.ioerror"] = "ファイルエラー: {0}",

                ["snap.max"]     = "スナップショット上限に達しました。1つ削除してください。",

                ["snap.badname"] = "無効な名前。",



                ["set.guides"]         = "ガイド",

                ["set.slopeheatmap"]   = "傾斜マップ",

                ["set.heightheatmap"]  = "高さマップ",

                ["set.effects"]        = "エフェクト (埃+音)",

                ["set.autogive"]       = "入場時にツールを付与",

                ["set.nocost"]         = "建設コストなし",

                ["set.protected"]      = "保護エリアを無視",

                ["set.deltalimit"]     = "+-8 m 制限を超える",

                ["set.allow"]          = "サーバー: 編集を許可",

                ["set.adminonly"]      = "サーバー: 管理者のみ",

                ["set.profilesave"]    = "プロファイル保存",

                ["set.resetkeys"]      = "キーをリセット",

                ["set.profilename"]    = "名前:",

                ["set.stampname"]      = "スタンプ名:",

                ["set.stampsave"]      = "スタンプを保存",

                ["set.stampload"]      = "スタンプを読込:",

                ["set.stamploadbtn"]   = "クリップボードに読込",

                ["set.stampnoclip"]    = "クリップボードにスタンプがありません。Ctrl+Shift+C でコピー。",

                ["set.stampempty"]     = "(保存されたスタンプなし)",

                ["set.stamptool"]      = "スタンプツール",

                ["set.profileload"]    = "読込",

                ["set.profileempty"]   = "(保存されたプロファイルなし)",



                ["flash.rampmode.path"]    = "ランプモード: 経路",

                ["shorefalloff.linear"]    = "リニア",

                ["shorefalloff.smooth"]    = "なめらか",

                ["shorefalloff.flat"]      = "フラット",

                ["shorefalloff.pointy"]    = "とがり",

                ["hud.flash.falloff"]      = "減衰: {0}",

                ["key.op.flatten"]         = "操作: 平らに",

                ["key.op.raise"]           = "操作: 上げる",

                ["key.op.lower"]           = "操作: 下げる",

                ["key.op.smooth"]          = "操作: なめらか",

                ["key.op.paint"]           = "操作: 塗装",

                ["key.op.restore"]         = "操作: 復元",

                ["key.op.ramp"]            = "操作: ランプ",

                ["key.op.shore"]           = "操作: 岸",

                ["key.op.snow"]            = "操作: 雪",



                ["flash.stamp.copied"]     = "スタンプをコピー: {0} タイル",

                ["flash.stamp.empty"]      = "スタンプが空: コピーするものがありません",

                ["flash.stamp.preview"]    = "スタンプを貼付: クリック=確定, ホイール=回転, Shift+ホイール=拡大, Esc=取消",

                ["flash.stamp.pasted"]     = "スタンプを貼付しました",

                ["flash.stamp.cycled"]     = "スタンプ履歴: {0}",

                ["flash.stamp.noTool"]     = "スタンプツール未装備",



                ["hud.path.idle"]          = "経路: 点をマーク",

                ["hud.path.mark"]          = "経路: {0} 点 (ダブルクリックで閉じる)",

                ["hud.path"]               = "経路",

                ["msg.path.point"]         = "経路: 点 {0}。ダブルクリックで閉じて適用。",

                ["msg.path.done"]          = "経路を適用しました ({0} 点)。",

                ["msg.path.fail"]          = "経路: エリアに地形がありません。",

                ["msg.ramp.markA"]         = "ランプ: 点 A をマーク。点 B を狙って再度適用を押してください。",

                ["msg.ramp.close"]         = "ランプ: 点 A と B が近すぎます。",

                ["msg.ramp.doneAB"]        = "A から B へのランプを作成しました。",

                ["msg.ramp.fail"]          = "ランプ: 作成できません (点が短すぎるか地形なし)。",

                ["msg.ramp.fixmark"]       = "ランプ角度 {0}°: 点 A をマーク。方向を狙って再度適用を押してください。",

                ["msg.ramp.fixdone"]       = "{0}° のランプを作成 ({1} {2:0.0} m / {3:0.0} m)。",

                ["msg.ramp.up"]            = "上り",

                ["msg.ramp.down"]          = "下り",

                ["msg.line.markA"]         = "ライン: 点 A をマーク。B を狙って再度適用を押してください。",

                ["msg.line.close"]         = "ライン: A と B が近すぎます。",

                ["msg.line.done"]          = "ラインを適用しました。",

                ["msg.line.fail"]          = "ライン: エリアに地形がありません。",

                ["msg.rect.markA"]         = "長方形: 角 A をマーク。角 B を狙って再度押してください。",

                ["msg.rect.small"]         = "長方形: 小さすぎます (最小 1×1 m)。",

                ["msg.rect.done"]          = "長方形を適用しました。",

                ["msg.rect.fail"]          = "長方形: エリアに地形がありません。",

                ["msg.poly.point"]         = "多角形: 点 {0}。ダブルクリックで閉じて適用。",

                ["msg.poly.done"]          = "多角形を適用しました ({0} 点)。",

                ["msg.poly.fail"]          = "多角形: エリアに地形がありません。",



                ["flash.undo"]              = "元に戻しました (残り {0})",

                ["flash.undo.op"]           = "元に戻す: {0} (残り {1})",

                ["flash.redo"]              = "やり直しました (残り {0})",

                ["flash.redo.op"]           = "やり直す: {0} (残り {1})",

                ["flash.nothing.undo"]      = "元に戻すものがありません",

                ["flash.nothing.redo"]      = "やり直すものがありません",

                ["flash.picked"]            = "高さを固定: {0} m (平らにするで使用)",

                ["flash.released"]          = "高さを解除 (平らにするが狙いの高さに戻る)",

                ["flash.rampmode.fixed"]    = "ランプモード: 固定角度 {0}°",

                ["flash.rampmode.two"]      = "ランプモード: 2 点",

                ["flash.angle"]             = "ランプ角度: {0}°",



                ["srv.adminonly"]           = "このサーバーでは管理者のみ地形を編集できます。",

                ["srv.blocked"]             = "このサーバーは地形編集を許可していません。",

                ["srv.ward"]                = "この保護エリア (ward) にはアクセスできません。",

                ["set.respectwards"]        = "RespectWards (他人の ward)",

                ["set.radiuscap"]           = "半径上限 (サーバー)",

                ["set.deltacap"]            = "高低差上限 (サーバー)",

                ["set.chunkcomps"]          = "フレームあたりのタイル",

                ["flash.applying"]          = "適用中…",

                ["flash.adjust.on"]   = "調整モード: ホイールで半径変更 (ズーム固定)",

                ["flash.adjust.off"]  = "調整モード: オフ",



                ["hud.rampA"]   = "ランプ: 点 A 設定済み、B を狙う",

                ["hud.avg"]     = "近傍平均",

                ["hud.bumps"]   = "出っ張りのみ",

                ["hud.dips"]    = "くぼみのみ",

                ["hud.shore"]   = "岸",

                ["hud.original"]= "元",

                ["hud.perapp"]  = "m/回",



                ["hud.markAB"]   = "A と B をマーク",

                ["hud.markA"]    = "A をマーク",

                ["hud.markpts"]  = "点をマーク",

                ["hud.line.idle"]= "ライン: A と B をマーク",

                ["hud.line.mark"]= "ライン: A 設定済み、B を狙う",

                ["hud.rect.idle"]= "長方形: 2 つの角をマーク",

                ["hud.rect.mark"]= "長方形: 角 A 設定済み、B を狙う",

                ["hud.poly.idle"]= "多角形: 点をマーク",

                ["hud.poly.mark"]= "多角形: {0} 点 (ダブルクリックで閉じる)",

                ["hud.ramp.fixed.idle"]  = "ランプ {0}°: A をマーク",

                ["hud.ramp.fixed.mark"]  = "{0}°: A → B",

                ["act.diag"]    = "マテリアル診断 (ログ)",

                ["act.diagfail"]= "カーソル下に地形がありません",

                ["keys.resetdone"] = "キーを既定に戻しました。",

                ["set.blockvanilla"]  = "バニラ地形ツールをブロック",

            });


            // Korean

            Add(ModLanguage.한국어, new Dictionary<string, string>

            {

                ["set.search"] = "검색",



                ["keys.hint.idle"]     = "키를 클릭한 뒤 새 키를 누르세요.",

                ["keys.hint.capture"]  = "키나 마우스 버튼을 누르세요...   (Esc 취소)",

                ["keys.press"]         = "< 키를 누르세요... >",



                ["hist.title"] = "실행 취소 기록(저장된 단계)",

                ["hist.exact"] = "정확(0-500):",

                ["hist.saved"] = "저장됨: 실행 취소 {0}  ·  다시 실행 {1}",



                ["set.brush"]         = "브러시(클릭하여 변경)",

                ["set.sizes"]         = "크기(끌기)",

                ["set.tooltint"]      = "도구 색칠",

                ["set.toolcolor"]     = "도구 색상",

                ["set.operation"]     = "작업",

                ["set.shape"]         = "모양",

                ["set.paint"]         = "페인트",

                ["set.rampmode"]      = "경사로 모드",

                ["set.smoothmode"]    = "부드럽게 모드",

                ["set.radius"]        = "반지름",

                ["set.softness"]      = "부드러움",

                ["set.angle"]         = "경사로 각도",

                ["set.raisedelta"]    = "올리기/내리기(m)",

                ["set.paintstrength"] = "페인트 강도",

                ["set.falloff"]       = "올리기/내리기 감쇠",

                ["set.shoreoffset"]   = "물 위 해안(m)",

                ["set.fixedheight"]   = "고정 높이(m):",

                ["set.fix"]           = "고정",

                ["set.release"]       = "해제",



                ["set.snapshotempty"] = "(저장된 스냅샷 없음)",

                ["snap.saved"]   = "스냅샷 저장됨: {0}({1} 타일).",

                ["snap.empty"]   = "저장할 항목 없음: 기록에 편집이 없습니다.",

                ["snap.loaded"]  = "스냅샷 불러옴: {0}.",

                ["snap.missing"] = "{0}개 타일에 지형이 없습니다: 해당 장소 근처에서 가져오세요.",

                ["snap.badfile"] = "잘못된 파일이거나 호환되지 않는 버전입니다.",

                ["snap.ioerror"] = "파일 오류: {0}",

                ["snap.max"]     = "스냅샷 한도에 도달했습니다. 하나 삭제하세요.",

                ["snap.badname"] = "잘못된 이름입니다.",



                ["set.guides"]         = "안내선",

                ["set.slopeheatmap"]   = "경사 히트맵",

                ["set.heightheatmap"]  = "높이 히트맵",

                ["set.effects"]        = "효과(먼지+소리)",

                ["set.autogive"]       = "입장 시 도구 지급",

                ["set.nocost"]         = "건설 비용 없음",

                ["set.protected"]      = "보호 구역 무시",

                ["set.deltalimit"]     = "+-8 m 한도 초과",

                ["set.allow"]          = "서버: 편집 허용",

                ["set.adminonly"]      = "서버: 관리자만",

                ["set.profilesave"]    = "프로필 저장",

                ["set.resetkeys"]      = "키 초기화",

                ["set.profilename"]    = "이름:",

                ["set.stampname"]      = "스탬프 이름:",

                ["set.stampsave"]      = "스탬프 저장",

                ["set.stampload"]      = "스탬프 불러오기:",

                ["set.stamploadbtn"]   = "클립보드로 불러오기",

                ["set.stampnoclip"]    = "클립보드에 스탬프가 없습니다. Ctrl+Shift+C로 복사하세요.",

                ["set.stampempty"]     = "(저장된 스탬프 없음)",

                ["set.stamptool"]      = "스탬프 도구",

                ["set.profileload"]    = "불러오기",

                ["set.profileempty"]   = "(저장된 프로필 없음)",



                ["flash.rampmode.path"]    = "경사로 모드: 경로",

                ["shorefalloff.linear"]    = "선형",

                ["shorefalloff.smooth"]    = "부드럽게",

                ["shorefalloff.flat"]      = "평평",

                ["shorefalloff.pointy"]    = "뾰족",

                ["hud.flash.falloff"]      = "감쇠: {0}",

                ["key.op.flatten"]         = "작업: 평탄화",

                ["key.op.raise"]           = "작업: 올리기",

                ["key.op.lower"]           = "작업: 내리기",

                ["key.op.smooth"]          = "작업: 부드럽게",

                ["key.op.paint"]           = "작업: 페인트",

                ["key.op.restore"]         = "작업: 복원",

                ["key.op.ramp"]            = "작업: 경사로",

                ["key.op.shore"]           = "작업: 해안",

                ["key.op.snow"]            = "작업: 눈",



                ["flash.stamp.copied"]     = "스탬프 복사됨: {0} 타일",

                ["flash.stamp.empty"]      = "스탬프 비어 있음: 복사할 항목 없음",

                ["flash.stamp.preview"]    = "스탬프 붙여넣기: 클릭=확인, 휠=회전, Shift+휠=크기, Esc=취소",

                ["flash.stamp.pasted"]     = "스탬프 붙여넣음",

                ["flash.stamp.cycled"]     = "스탬프 기록: {0}",

                ["flash.stamp.noTool"]     = "스탬프 도구 미장착",



                ["hud.path.idle"]          = "경로: 점 표시",

                ["hud.path.mark"]          = "경로: {0}개 점(더블 클릭 닫기)",

                ["hud.path"]               = "경로",

                ["msg.path.point"]         = "경로: 점 {0}. 더블 클릭으로 닫고 적용.",

                ["msg.path.done"]          = "경로 적용됨({0}개 점).",

                ["msg.path.fail"]          = "경로: 영역에 지형이 없습니다.",

                ["msg.ramp.markA"]         = "경사로: 점 A 표시됨. 점 B를 조준하고 다시 적용을 누르세요.",

                ["msg.ramp.close"]         = "경사로: 점 A와 B가 너무 가깝습니다.",

                ["msg.ramp.doneAB"]        = "A에서 B로 경사로 생성됨.",

                ["msg.ramp.fail"]          = "경사로: 생성할 수 없음(점이 너무 짧거나 지형 없음).",

                ["msg.ramp.fixmark"]       = "경사로 각도 {0}°: 점 A 표시됨. 방향을 조준하고 다시 적용을 누르세요.",

                ["msg.ramp.fixdone"]       = "{0}° 경사로 생성됨({1} {2:0.0} m / {3:0.0} m).",

                ["msg.ramp.up"]            = "상승",

                ["msg.ramp.down"]          = "하강",

                ["msg.line.markA"]         = "선: 점 A 표시됨. B를 조준하고 다시 적용을 누르세요.",

                ["msg.line.close"]         = "선: A와 B가 너무 가깝습니다.",

                ["msg.line.done"]          = "선 적용됨.",

                ["msg.line.fail"]          = "선: 영역에 지형이 없습니다.",

                ["msg.rect.markA"]         = "사각형: 모서리 A 표시됨. 모서리 B를 조준하고 다시 누르세요.",

                ["msg.rect.small"]         = "사각형: 너무 작음(최소 1×1 m).",

                ["msg.rect.done"]          = "사각형 적용됨.",

                ["msg.rect.fail"]          = "사각형: 영역에 지형이 없습니다.",

                ["msg.poly.point"]         = "다각형: 점 {0}. 더블 클릭으로 닫고 적용.",

                ["msg.poly.done"]          = "다각형 적용됨({0}개 점).",

                ["msg.poly.fail"]          = "다각형: 영역에 지형이 없습니다.",



                ["flash.undo"]              = "실행 취소됨(남은 {0})",

                ["flash.undo.op"]           = "실행 취소: {0}({1} 남음)",

                ["flash.redo"]              = "다시 실행됨(남은 {0})",

                ["flash.redo.op"]           = "다시 실행: {0}({1} 남음)",

                ["flash.nothing.undo"]      = "취소할 항목 없음",

                ["flash.nothing.redo"]      = "다시 실행할 항목 없음",

                ["flash.picked"]            = "높이 고정됨: {0} m(평탄화가 사용)",

                ["flash.released"]          = "높이 해제됨(평탄화가 조준 높이로 복귀)",

                ["flash.rampmode.fixed"]    = "경사로 모드: 고정 각도 {0}°",

                ["flash.rampmode.two"]      = "경사로 모드: 두 점",

                ["flash.angle"]             = "경사로 각도: {0}°",



                ["srv.adminonly"]           = "이 서버에서는 관리자만 지형을 편집할 수 있습니다.",

                ["srv.blocked"]             = "이 서버는 지형 편집을 허용하지 않습니다.",

                ["srv.ward"]                = "이 보호 구역(ward)에 접근할 수 없습니다.",

                ["set.respectwards"]        = "RespectWards(타인 ward)",

                ["set.radiuscap"]           = "반지름 상한(서버)",

                ["set.deltacap"]            = "고저차 상한(서버)",

                ["set.chunkcomps"]          = "프레임당 타일",

                ["flash.applying"]          = "적용 중…",

                ["flash.adjust.on"]   = "조정 모드: 휠로 반지름 변경(줌 고정)",

                ["flash.adjust.off"]  = "조정 모드: 끔",



                ["hud.rampA"]   = "경사로: 점 A 설정됨, B 조준",

                ["hud.avg"]     = "이웃 평균",

                ["hud.bumps"]   = "돌출만",

                ["hud.dips"]    = "함몰만",

                ["hud.shore"]   = "해안",

                ["hud.original"]= "원본",

                ["hud.perapp"]  = "m/회",

                ["hud.markAB"]   = "A와 B 표시",

                ["hud.markA"]    = "A 표시",

                ["hud.markpts"]  = "점 표시",

                ["hud.line.idle"]= "선: A와 B 표시",

                ["hud.line.mark"]= "선: A 설정됨, B 조준",

                ["hud.rect.idle"]= "사각형: 두 모서리 표시",

                ["hud.rect.mark"]= "사각형: 모서리 A 설정됨, B 조준",

                ["hud.poly.idle"]= "다각형: 점 표시",

                ["hud.poly.mark"]= "다각형: {0}개 점(더블 클릭 닫기)",

                ["hud.ramp.fixed.idle"]  = "경사로 {0}°: A 표시",

                ["hud.ramp.fixed.mark"]  = "{0}°: A → B",

                ["act.diag"]    = "재질 진단(로그)",

                ["act.diagfail"]= "커서 아래에 지형이 없습니다",

                ["keys.resetdone"] = "키가 기본값으로 초기화되었습니다.",

                ["set.blockvanilla"]  = "바닐라 지형 도구 차단",

            });
        }
    }
}
