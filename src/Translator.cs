/*
 * Supplies localized interface texts and item descriptions from three hard-coded dictionaries
 * keyed by short identifiers. The nested static class fills the English, French and German tables
 * once, in its static constructor. GetString picks a table from the device's system language on
 * each call and uses English for every language other than French and German. Other scripts find
 * the component through a scene object named Translator, and getTranslation forwards to GetString.
 * A key missing from the chosen table is logged and answered with the text NOT_FOUND instead of
 * throwing.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Carries no instance state: every table lives in the static nested class, so all Translator
/// components read the same data. The component is the handle that Info and TutorialAlert find by
/// the object name Translator.
/// </summary>
public class Translator : MonoBehaviour {

	/// <summary>
	/// The static constructor runs once, before the first GetString call, and the field
	/// initializers run before its body, so the dictionaries exist when the Add calls start. Being
	/// static, the tables last for the whole process rather than for one scene.
	/// </summary>
	public static class LanguageStrings{


		/// <summary>
		/// English table, used for an English system language and as the default for any other
		/// unmatched language. Dictionaries built with the default constructor compare keys
		/// ordinally and case-sensitively, so Algol and algol are different keys.
		/// </summary>
		static Dictionary<string, string> m_DictionaryEnglish = new Dictionary<string, string>();
		/// <summary>
		/// French table, consulted only when Application.systemLanguage is exactly French; a key
		/// missing here is not looked up in English.
		/// </summary>
		static Dictionary<string, string> m_DictionaryFrench = new Dictionary<string, string>();
		/// <summary>
		/// German table, consulted only for a German system language, with the same no-fallback
		/// rule as the French table.
		/// </summary>
		static Dictionary<string, string> m_DictionaryGerman = new Dictionary<string, string>();



		//AD EVERY STRING CREATED PLEASE ADD ITS TRANSLATION AT EVERY DICTIONARY!
		static LanguageStrings()
		{


			//FOR TUTORIAL
			m_DictionaryEnglish.Add("tutorial_help", "Help");
			// Dictionary.Add throws on a key that is already present. An exception inside a static
			// constructor leaves LanguageStrings unusable for the rest of the run, so one
			// duplicated key in any table breaks every later lookup. A key added to fewer than
			// three tables instead makes only the missing language return NOT_FOUND.
			m_DictionaryFrench.Add("tutorial_help", "Help");
			m_DictionaryGerman.Add("tutorial_help", "Hilfe");
			//FOR TUTORIAL

			//INITIAL ALERT TAG
			m_DictionaryEnglish.Add("tag_text", "To use the app you need to print a tag. Do you have the tag?");
			// TutorialAlert translates its serialized title, message and button fields through
			// getTranslation. Such fields must therefore contain key strings like these, not the
			// text to be displayed, or the result is NOT_FOUND.
			m_DictionaryFrench.Add("tag_text", "Pour utiliser l’app il faut imprimer ine image (tag). As-tu le tag?");
			m_DictionaryGerman.Add("tag_text", "Um die App benutzen zu können, soll den Tag gedruckt werden. Haben Sie den Tag? ");

			m_DictionaryEnglish.Add("tag_no", "No, download the tag");
			m_DictionaryFrench.Add("tag_no", "Non, télécharge le tag");
			m_DictionaryGerman.Add("tag_no", "Nein, die App herunterladen");

			m_DictionaryEnglish.Add("tag_yes", "Yes, activate the app");
			m_DictionaryFrench.Add("tag_yes", "Oui, active l’app");
			m_DictionaryGerman.Add("tag_yes", "Ja, App aktivieren");

			// tag_url holds a different address per language. TutorialAlert translates its URL
			// field the same way and passes the result to Application.OpenURL, so the opened page
			// follows the system language, and a missing key would hand NOT_FOUND to OpenURL.
			m_DictionaryEnglish.Add("tag_url", "http://www.tags.example/fireattitude_en.pdf");
			m_DictionaryFrench.Add("tag_url", "http://www.tags.example/fireattitude.pdf");
			m_DictionaryGerman.Add("tag_url", "http://www.tags.example/fireattitude_de.pdf");
			//INITIAL ALERT TAG

			//photo pop-up
			m_DictionaryEnglish.Add("photo_title", "Take photo");
			// The grouping comments have no effect on lookup; only the exact key string matters.
			m_DictionaryFrench.Add("photo_title", "Photo prise");
			m_DictionaryGerman.Add("photo_title", "Foto machen");

			m_DictionaryEnglish.Add("photo_text", "Screenshot saved to Gallery");
			m_DictionaryFrench.Add("photo_text", "Screenshot sauvegardé dans la galerie de fotos");
			m_DictionaryGerman.Add("photo_text", "Screenshot in Fotogalerie gespeichert");
			//photo pop-up

			//for research

			m_DictionaryEnglish.Add("menu_research", "RESEARCH");
			// Menu labels are stored in capitals in each table rather than uppercased at runtime,
			// so each value sets its own casing.
			m_DictionaryFrench.Add("menu_research", "RECERCHE");
			m_DictionaryGerman.Add("menu_research", "SUCHE");

			// GetString has no placeholders or plural handling and returns stored text verbatim,
			// so a variant such as the no-results case needs its own key.
			m_DictionaryEnglish.Add("research_no_results", "No results");
			m_DictionaryFrench.Add("research_no_results", "Pas de résultats");
			m_DictionaryGerman.Add("research_no_results", "Keine Ergebnisse");

			// The value ends with a colon and a space, so any text appended to it is already
			// separated; trimming the value would join the two.
			m_DictionaryEnglish.Add("research_results", "Research results: ");
			m_DictionaryFrench.Add("research_results", "Résultats recherche pour: ");
			m_DictionaryGerman.Add("research_results", "Suche Ergebnisse: ");
			//for research

			//for products menu item

			m_DictionaryEnglish.Add("menu_products", "PRODUCTS");
			m_DictionaryFrench.Add("menu_products", "PRODUITS");
			m_DictionaryGerman.Add("menu_products", "PRODUKTE");

			//for products menu item



			//download tag alert
			m_DictionaryEnglish.Add("download_title", "Download the tag");
			m_DictionaryFrench.Add("download_title", "Télécharge le tag");
			m_DictionaryGerman.Add("download_title", "Den Tag herunterladen");

			// The trailing space in the German value is part of the returned text, as is any other
			// whitespace inside a value.
			m_DictionaryEnglish.Add("download_text", "Do you want to open the web page to download the tag?");
			m_DictionaryFrench.Add("download_text", "Veux-tu ouvrir la page web pour télécharger le tag?");
			m_DictionaryGerman.Add("download_text", "Wollen Sie die Webseite öffnen um den Tag herunterzuladen? ");


			m_DictionaryEnglish.Add("download_yes", "Open");
			m_DictionaryFrench.Add("download_yes", "Ouvrir");
			m_DictionaryGerman.Add("download_yes", "Öffnen");


			// Each dialog button has its own key, so download_no and close_no can differ per
			// language, as their German values do, even though their English values match.
			m_DictionaryEnglish.Add("download_no", "Cancel");
			m_DictionaryFrench.Add("download_no", "Annuler");
			m_DictionaryGerman.Add("download_no", "Löschen");
			//download tag alert


			//scope buttons
			m_DictionaryEnglish.Add("scope_text", "Frame\\nthe tag");
			// The doubled backslash stores the two characters backslash and n, not a line break.
			// The string returned by GetString therefore contains that literal pair unchanged.
			m_DictionaryFrench.Add("scope_text", "Encadre\\nle tag");
			m_DictionaryGerman.Add("scope_text", "Den Tag\\neinrahmen");

			m_DictionaryEnglish.Add("scope_choice", "Choose\\nthe model");
			m_DictionaryFrench.Add("scope_choice", "Choisis le\\nproduit");
			m_DictionaryGerman.Add("scope_choice", "Produkt\\nwählen");
			//scope buttons

			//credits
			m_DictionaryEnglish.Add("credits_title", "Credits");
			m_DictionaryFrench.Add("credits_title", "Credits");
			m_DictionaryGerman.Add("credits_title", "Impressum");

			m_DictionaryEnglish.Add("credits_text", "Fire Attitued is a project developed by Dranebex Inc.");
			m_DictionaryFrench.Add("credits_text", "Fire Attitude est un projet conçu par Dranebex Inc.");
			m_DictionaryGerman.Add("credits_text", "Fire Attitude ist ein Konzept entworfen von Dranebex Inc.");

			//credits

			//tutorial restart

			m_DictionaryEnglish.Add("tutorial_restart", "Do you want to play the tutorial again?");
			m_DictionaryFrench.Add("tutorial_restart", "Tu veux relancer le tutoriel?");
			m_DictionaryGerman.Add("tutorial_restart", "Wollen Sie das Tutorial wieder darstellen?");

			// tutorial_yes and tutorial_no are distinct from tag_yes and tag_no; lookup is by the
			// exact key, so keys with similar prefixes never share or fall back to one another.
			m_DictionaryEnglish.Add("tutorial_yes", "Yes, play it");
			m_DictionaryFrench.Add("tutorial_yes", "Oui, relance");
			m_DictionaryGerman.Add("tutorial_yes", "Ja, darstellen");

			m_DictionaryEnglish.Add("tutorial_no", "No, thank you");
			m_DictionaryFrench.Add("tutorial_no", "Non, merci");
			m_DictionaryGerman.Add("tutorial_no", "Nein, danke");
			//tutorial restart

			//resellers
			m_DictionaryEnglish.Add("resellers_link", "http://www.dealers.example/fra/revendeurs");
			// The English and French entries hold the same value. Identical values across
			// languages are allowed; only the keys must be unique within each table.
			m_DictionaryFrench.Add("resellers_link", "http://www.dealers.example/fra/revendeurs");
			m_DictionaryGerman.Add("resellers_link", "http://www.dealers.example/deu/händler");
			//resellers

			//close app
			m_DictionaryEnglish.Add("close_title", "Quit the app");
			m_DictionaryFrench.Add("close_title", "Fermer l’app");
			m_DictionaryGerman.Add("close_title", "Die App schließen");

			m_DictionaryEnglish.Add("close_text", "Do you want to quit the app?");
			m_DictionaryFrench.Add("close_text", "Veux-tu quitter l’app?");
			m_DictionaryGerman.Add("close_text", "Wollen Sie die App schließen?");

			m_DictionaryEnglish.Add("close_yes", "Quit");
			m_DictionaryFrench.Add("close_yes", "Quitter");
			m_DictionaryGerman.Add("close_yes", "Schließen");

			m_DictionaryEnglish.Add("close_no", "Cancel");
			m_DictionaryFrench.Add("close_no", "Annuler");
			m_DictionaryGerman.Add("close_no", "Annullieren");
			//close app

			//resellers alert message
			m_DictionaryEnglish.Add("resellers_title", "Dealers");
			// resellers_title, resellers_text and the two button keys form one set. Keep all four
			// present in every table so that none of them resolves to NOT_FOUND in a given
			// language.
			m_DictionaryFrench.Add("resellers_title", "Revendeurs");
			m_DictionaryGerman.Add("resellers_title", "Händler");

			m_DictionaryEnglish.Add("resellers_text", "Do you want to enter the page where dealers are?");
			m_DictionaryFrench.Add("resellers_text", "Veux-tu accéder à la page des revendeurs?");
			m_DictionaryGerman.Add("resellers_text", "Wollen Sie in die Seite der Händler eintreten? ");

			m_DictionaryEnglish.Add("resellers_yes", "Enter");
			m_DictionaryFrench.Add("resellers_yes", "Accéder");
			m_DictionaryGerman.Add("resellers_yes", "Ok");

			m_DictionaryEnglish.Add("resellers_no", "Cancel");
			m_DictionaryFrench.Add("resellers_no", "Annuler");
			m_DictionaryGerman.Add("resellers_no", "Abbrechen");
			//resellers alert message

			//tutorial steps
			m_DictionaryEnglish.Add("tutorial_step_1", "1. First of all, choose the model");
			// Step numbers are part of the stored text, so reordering or inserting a step means
			// editing the number inside every language's value as well as the key.
			m_DictionaryFrench.Add("tutorial_step_1", "1. D’abord, choisis le produit");
			m_DictionaryGerman.Add("tutorial_step_1", "1. Zuerst, wählen Sie das Produkt ");


			m_DictionaryEnglish.Add("tutorial_step_2", "2. Choose one of the colours available");
			m_DictionaryFrench.Add("tutorial_step_2", "2. Choisis une des couleurs disponibles");
			m_DictionaryGerman.Add("tutorial_step_2", "2. Wählen Sie eine der verfügbaren Farben ");

			m_DictionaryEnglish.Add("tutorial_step_3", "3. Place the tag on the floor\\nand frame it");
			m_DictionaryFrench.Add("tutorial_step_3", "3. Place le tag\\nau sol et encadre-le");
			m_DictionaryGerman.Add("tutorial_step_3", "3. Platzieren Sie den Tag\\nauf den Boden\\nund rahmen ihn ein.");

			// The French and German values of this step hold more backslash-n pairs than the
			// English one, so each language's value controls its own breaks.
			m_DictionaryEnglish.Add("tutorial_step_4", "4. Find here infos\\nabout the model chosen");
			m_DictionaryFrench.Add("tutorial_step_4", "4. Ici tu peux trouver\\ndes infos sur\\nle produit choisi");
			m_DictionaryGerman.Add("tutorial_step_4", "4. Hier können Sie Infos\\nüber das gewählte\\nProdukt finden. ");

			// Steps 5 and 6 start with the literal backslash-n pair in all three languages, so the
			// returned text begins with that sequence.
			m_DictionaryEnglish.Add("tutorial_step_5", "\\n5. You can find here the SYVOLIA dealers");
			m_DictionaryFrench.Add("tutorial_step_5", "\\n5. Ici tu peux tracer les\\nrevendeurs SYVOLIA");
			m_DictionaryGerman.Add("tutorial_step_5", "\\n5. Hier können Sie die SYVOLIA Händler finden ");

			m_DictionaryEnglish.Add("tutorial_step_6", "\\n6. Press here to take a photo ");
			m_DictionaryFrench.Add("tutorial_step_6", "\\n6. En appuyant ici tu peux\\nprendre une photo");
			m_DictionaryGerman.Add("tutorial_step_6", "\\n6. Beim hier drücken, können Sie ein Foto machen ");
			//tutorial steps

			//algol
			m_DictionaryEnglish.Add("algol", "Wood pellet heating system with technical unit separated from the combustion chamber by a steel plate, black or to be finished by the end user. Hearth door with a wide rounded ceramic glass to assure a 180° flame sight.");
			// From here on the keys are item identifiers, looked up by Info.Initialize with the
			// shown name lowercased. For a shown name of Algol the call is GetString("algol"),
			// which on a French system returns this French entry.
			m_DictionaryFrench.Add("algol", "Système de chauffage à granulés de bois avec module technique séparé de la chambre de combustion par une plaque en acier, noire ou à personnaliser. Porte du foyer avec grande vitrocéramique pour une vision de la flamme à 180°.");
			m_DictionaryGerman.Add("algol", "Holzpellet-Heizsystem mit technischem Modul getrennt vom Feuerraum durch eine schwarze oder neutrale Stahlblende. Breite Feuerraumtür für eine 180° Feuerbesichtigung.");
			//algol

			//rafale-2
			m_DictionaryEnglish.Add("rafale-2", "Lean and minimalist design for a sober model in painted stainless steel-sheet. It is the first pellet burning stove with adjustable louvers F.L.A.P - Flow Louvers Air Path - for a\u00A0 better distribution of the warm air. Thanks to the F.L.A.P. system, the warm air flow can be easily orientated.\u00A0");
			// Info stores these results in description, which Info.match never searches, so words
			// in these texts do not make an item match a keyword.
			m_DictionaryFrench.Add("rafale-2", "Ligne essentielle et minimaliste en acier verni, d’une grande sobriété. C’est le premier poêle à pellets équipé des diffuseurs orientables F.L.A.P.-Flow Louvers Air Path - pour la meilleure direction de l’air chaud. Avec le système F.L.A.P , on peut choisir d’orienter le flux d’air chaud très facilement.");
			m_DictionaryGerman.Add("rafale-2", "Schlichtes und minimalistisches Design für ein nüchternes Modell aus Stahlblech. Das erste Pelletofen mit verstellbaren Luftverteilern F.L.A.P – Flow Louvers Air Path – für eine bessere Verteilung der Warmluft. Mit dem F.L.A.P. System, kann man die Warmluft sehr einfach richten.");
			//rafale-2

			//armor-2
			m_DictionaryEnglish.Add("armor-2", "The door in steel-sheet is enriched by the painted decoration with built-in pieces; its linear structure perfectly adapts to modern and also classic interior design.");
			m_DictionaryFrench.Add("armor-2", "La porte en acier additionnelle est enrichie par une décoration vernie à pièces encastrables pour sortir de l’ordinaire. Sa structure linéaire l’adapte aux intérieurs modernes mais aussi aux classiques.");
			m_DictionaryGerman.Add("armor-2", "Die Stahltür ist von einer lackierter Dekoration mit einbaubaren Teilen bereichert; seine lineare Struktur passt sich perfekt modernen und auch klassischen Innenausstattungen an.");
			//armor-2

			//cocoon-2
			m_DictionaryEnglish.Add("cocoon-2", "A challenge among the pellet burning stoves. The curved sides are followed by the contours of the double door in stainless steel, which, thanks to their overlapping,\u00A0create by contrast a unique image.");
			m_DictionaryFrench.Add("cocoon-2", "Un défi dans le panorama de lignes homologuées des poêles à granulés. Les côtés bombées sont suivis par les contours de la double porte en acier, qui avec sa superposition crée par contraste l’image centrale sans précédents.");
			m_DictionaryGerman.Add("cocoon-2", "Eine Herausforderung unter den Pelletsöfen. Die gewölbten Seiten werden von den Konturen der doppelten Stahltür gefolgt, die, dank ihrer Überlagerung, ein einziges Bild im Gegensatz schafft.");
			//cocoon-2

			//steel-2
			m_DictionaryEnglish.Add("steel-2", "Steel-2 is a reliable and functional pellet burning stove. The cladding is completely made of painted stainless steel with a rounded form, whose sides are characterized by a series of openings, which confer the stove a typical design. The motif of the openings is found again on the cover, which is made of painted stainless steel.");
			m_DictionaryFrench.Add("steel-2", "Steel-2 est un poêle à granules à l’aspect technique et au contenu fiable et fonctionnel. Son revêtement est intégralement en tôle d’acier vernie de forme arrondie, avec des côtés présentant une série de rainures qui confèrent au poêle un design caractéristique. Le motif des rainures est repris sur le couvercle, toujours réalisé en tôle d’acier vernie.");
			m_DictionaryGerman.Add("steel-2", "Steel-2 ist ein technisch zuverlässiges und funktionales Pelletofen. Die Verkleidung ist komplett aus lackiertem Stahlblech mit gerundeter Form, deren Seitenteile mit Öffnungen charakterisiert sind, welche dem Ofen ein typisches Design geben. Das Motiv der Öffnungen ist wieder auf den Deckel zu finden, der immer aus lackiertem Stahlblech gemacht ist. ");
			//steel-2

			//icona-2
			m_DictionaryEnglish.Add("icona-2", "Square end essential line, hearth door fully cladded with ceramic glass with upper convection air outlet. New glass-cleaning system.");
			m_DictionaryFrench.Add("icona-2", "Habillage carré et essentiel, porte du foyer complètement revêtue par une ample vitrocéramique avec ouverture supérieure pour la diffusion d'air chaud. Système 'vitre propre'.");
			m_DictionaryGerman.Add("icona-2", "Viereckige Form aus Stahl; Feuerraumtür mit grossem Keramikglas und neuem Scheibenspülungssystem.");
			//icona-2

			//radius
			m_DictionaryEnglish.Add("radius", "Rounded form in enameled steel; hearth door with wide and high ceramic glass, new self-cleaning system.");
			m_DictionaryFrench.Add("radius", "Habillage circulaire en acier verni, porte foyer avec grande vitre galbée et système 'vitre propre'.");
			m_DictionaryGerman.Add("radius", "Abgerundete Form aus lackiertem Stahl; Feuerraumtür mit grossem Keramikglas und neuem Scheibenspülungssystem.");
			//radius

			//monde-2
			m_DictionaryEnglish.Add("monde-2", "Rounded cladding in painted stainless steel; door with wide rounded glass.");
			m_DictionaryFrench.Add("monde-2", "Habillage circulaire en tôle d’acier vernie, porte du foyer avec une grande vitre galbée.");
			m_DictionaryGerman.Add("monde-2", "Runde Verkleidung aus lackiertem Stahlblech, Tür mit großer runder Glasscheibe.");
			//monde-2

			//globus
			m_DictionaryEnglish.Add("globus", "Rounded form in steel and ceramic; hearth door with wide and high ceramic glass, new self-cleaning system.");
			m_DictionaryFrench.Add("globus", "Habillage circulaire en acier verni et côtés en faïence avec moulures; porte foyer avec grande vitre galbée et système 'vitre propre'.");
			m_DictionaryGerman.Add("globus", "Abgerundete Form aus Stahl und Keramik; Feuerraumtür mit grossem Keramikglas und neuem Scheibenspülungssystem.");
			//globus

			//drum-2
			m_DictionaryEnglish.Add("drum-2", "Stainless-steel, glass and majolica pieces complement one another, giving form to a unique example of design and decoration. The room is given not only warmth and confort, but also the invaluable touch of classic style.");
			m_DictionaryFrench.Add("drum-2", "L’acier, la vitre et la céramique se complètent, tout en rondeur, en formant une pièce unique de décoration et de design, qui en plus de la chaleur et du confort offrent à votre espace de vie le plaisir de la classicité.");
			m_DictionaryGerman.Add("drum-2", "Das Stahlblech, das Glas und die Majolika-Teile ergänzen sich in einer gerundeter Form, die ein einzigartiges Beispiel vom Design und Dekoration wird. Und außer der Wärme und der Bequemlichkeit wird dem Raum die unverzichtbare Freude an der Klassik gegeben.");
			//drum-2

			//han-2
			m_DictionaryEnglish.Add("han-2", "Cylindrical form for this stove in painted steel with sides and lower front part in majolica with carved curls. Hearth door with wide external glass.");
			m_DictionaryFrench.Add("han-2", "Habillage circulaire en acier avec cotés et socle en faïence avec gravures volutés.\u00A0 Porte foyer avec grande vitre extérieure arrondie.");
			m_DictionaryGerman.Add("han-2", "Runde Verkleidung aus lackiertem Stahlblech mit Seiten und Unterteil aus Keramik mit gewölbten Kerben. Feuerraumtür mit grosser Außenscheibe aus Keramikglas.");
			//han-2

			//île-2
			m_DictionaryEnglish.Add("île-2", "Rounded stainless steel structure with frontal pieces in majolca; door with wide rounded glass. ");
			// This key contains a non-ASCII letter. Because keys compare ordinally, the caller's
			// lowercased shown name must use the same Unicode form; a look-alike built from i plus
			// a combining accent would not match.
			m_DictionaryFrench.Add("île-2", "Habillage circulaire en tôle d’acier vernie avec éléments frontales en faïence, porte du foyer avec une grande vitre galbée.");
			m_DictionaryGerman.Add("île-2", "Runde Verkleidung aus lackiertem Stahlblech mit vorderen Teilen aus Majolika, Tür mit großer gebogener Glasscheibe");
			//île-2

			//dual-2
			m_DictionaryEnglish.Add("dual-2", "The structure of Dual-2 is compact and light at the same time, especially because of its majolica caldding, with narrow depth and rounded form. The door in cast iron is designed to enhance the combustion chamber and five therefore a wider view of the flames.");
			m_DictionaryFrench.Add("dual-2", "La structure du Dual-2 est à la fois compacte et agile, grâce notamment à son revêtement en faïence, de profondeur réduite et de forme arrondie.La porte en fonte, elle aussi aux lignes arrondies, fait ressortir la chambre de combustion par son profil évasé et donne une vision complète de la flamme.");
			m_DictionaryGerman.Add("dual-2", "Die Struktur von Dual-2 ist gleichzeitig kompakt und leicht, dank insbesonders seiner Verkleidung aus Majolika, mit niedriger Stärke und gebogener Form. Die Tür aus Gusseisen auch mit gerundeter Form hebt die Brennkammer mit ihrer ausgeweiteten Kontur hervor, indem eine komplette Vision der Flamme gegeben wird.");
			//dual-2

			//classic-2
			m_DictionaryEnglish.Add("classic-2", "The stoves Classic-2 are marked by the door in black painted cast iron, whose enlarged profile makes the combustion chamber stand out and allows a wider flames vision. The majolica cladding with rounded form and its decoration on the sides recall the design of the door in cast iron and the top cover.");
			m_DictionaryFrench.Add("classic-2", "Le poêle Classic-2 se caractérise par sa porte en fonte vernie en noir, dont le profil évasé fait ressortir la chambre de combustion et permet une large vision de la flamme. Le revêtement en faïence présente une forme arrondie, avec un profil en creux sur les côtés qui reprend le motif esthétique de la porte en fonte et du couvercle.");
			m_DictionaryGerman.Add("classic-2", "Der Pelletsofen Classic-2 ist von der Tür aus schwarz lackiertem Gusseisen gekennzeichnet, deren ausgeweitete Kontur die Brennkammer hervorhebt und die komplette Vision der Flamme ermöglicht. Die Verkleidung aus Majolika hat eine gerundete Form mit ausgehöhltem Profil auf den Seitenteilen, welches das ästhetische Motiv der Gusseisentür und des Deckels wieder einnimmt.");
			//classic-2

			//place a
			m_DictionaryEnglish.Add("place a", "The elegance of the reduced dimensions and the minimal profile fo this model are enriched by the materials in which the cladding is made: stainless steel, glass and majolica.\u00A0Door with tall glass.");
			// Keys may contain spaces. Info lowercases a shown name of Place A to place a before
			// the lookup, so the spacing of the shown name must match the key exactly.
			m_DictionaryFrench.Add("place a", "L’élégance des dimensions réduites et des lignes essentielles est enrichie par l’intégration idéale des trois différents matériaux de l’habillage, l’acier, le verre et la céramique. Porte du foyer vitrée toute hauteur.");
			m_DictionaryGerman.Add("place a", "Die Eleganz der reduzierten Maße und der schlichten Linien wird von der Einbeziehung von der drei verschiedenen Materialien der Verkleidung bereichert: Stahlblech, Glas und Majolika. Feuerraumtür mit hohem Glas.");
			//place a

			//fit a
			m_DictionaryEnglish.Add("fit a", "Painted sheet-steel facing. Door with tall glass.");
			m_DictionaryFrench.Add("fit a", "Habillage en tôle d’acier vernie. Porte du foyer vitrée toute hauteur.");
			m_DictionaryGerman.Add("fit a", "Verkleidung aus lackiertem Stahlblech. Feuerraum mit hohem Glas.");
			//fit a

			//code a
			m_DictionaryEnglish.Add("code a", "Painted sheet-steel facing with frontal sides in steatite. Door with tall glass.");
			m_DictionaryFrench.Add("code a", "Habillage en tôle d’acier vernie avec éléments frontales en stéatite. Porte du foyer vitrée toute hauteur.");
			m_DictionaryGerman.Add("code a", "Verkleidung aus lackiertem Stahlblech mit vorderen Teilen aus Steatit. Feuerraum mit hohem Glas.");
			//code a

			//endor
			m_DictionaryEnglish.Add("endor", "Square stove in painted steel with front decoration made of majolica. Hearth door with wide external glass.");
			m_DictionaryFrench.Add("endor", "Habillage carré en acier verni avec décoration frontale en faïence. Grande porte vitrée du foyer.");
			m_DictionaryGerman.Add("endor", "Kastenfötmige Verkleidung aus lackiertem Stahl mit Frontteilen aus Keramik. Feuerraumtür mit großem Keramikglas.");
			//endor

			//darth
			m_DictionaryEnglish.Add("darth", "Square stove in painted steel with front decoration made steel, painted in different colour. Hearth door with wide external glass.");
			m_DictionaryFrench.Add("darth", "Habillage carré en acier verni noir avec décoration frontale en acier de couleur différente. Grande porte vitrée du foyer.");
			m_DictionaryGerman.Add("darth", "Kastenförmige Verkleidung aus lackiertem Stahl mit Frontteilen aus Stahlblech, in andere Farben lackiert. Feuerraumtür mit großem Keramikglas.");
			//darth

			//hoth
			m_DictionaryEnglish.Add("hoth", "Square stove in painted steel with front decoration made of steatite. Hearth door with wide external glass.");
			m_DictionaryFrench.Add("hoth", "Habillage carré en acier verni avec décoration frontale en stéatite. Grande porte vitrée du foyer.");
			m_DictionaryGerman.Add("hoth", "Kastenförmige Verkleidung aus lackiertem Stahl mit Frontteilen aus Steatit Feuerraumtür mit großem Keramikglas.");
			//hoth

			//drum-2 steatite
			m_DictionaryEnglish.Add("drum-2 steatite", "Rounded form in steel with top and sides in soapstone; hearth door with wide and high ceramic glass, new glass cleaning system.");
			// drum-2 steatite is a key separate from drum-2. Lookup needs the whole string, so
			// there is no prefix or partial matching between the two.
			m_DictionaryFrench.Add("drum-2 steatite", "Habillage circulaire en acier verni avec dessus et côtés en stéatite; porte foyer avec grande vitre galbée et système 'vitre propre'");
			m_DictionaryGerman.Add("drum-2 steatite", "Abgerundete Form aus  Stahl mit Deckung und Seiten aus Speckstein; Feuerraumtür mit grossem Keramikglas und neuem Scheibenspülungssystem.");
			//drum-2 steatite

			//clever
			m_DictionaryEnglish.Add("clever", "Half-rounded form in steel and ceramic sides with corrugated surface; hearth door with broad sight on the flame, new self-cleaning system.");
			m_DictionaryFrench.Add("clever", "Habillage arrondi en acier verni et côtés en faïence avec surface corruguée; porte foyer avec ample vision de la flamme et système 'vitre propre'.");
			m_DictionaryGerman.Add("clever", "Halb-abgerundete Form aus lackiertem Stahl und Keramikseite ; Feuerraumtür mit breitem Flammensicht  und neuem Scheibenspülungssystem.");
			//clever

			//douby
			m_DictionaryEnglish.Add("douby", "Half-rounded form in steel and ceramic sides with corrugated surface; hearth door with broad sight on the flame, new self-cleaning system.");
			// Different keys may carry the same text, as the English clever and douby values do;
			// each key still needs its own Add in every table.
			m_DictionaryFrench.Add("douby", "Habillage arrondi en acier verni et côtés en faïence avec surface corruguée; porte foyer avec ample vision de la flamme et système 'vitre propre'");
			m_DictionaryGerman.Add("douby", "Halb-abgerundete Form aus lackiertem Stahl und Keramikseite mit gewellter Oberfläche; Feuerraumtür mit breitem Flammensicht  und neuem Scheibenspülungssystem.");
			//douby

			//starlet
			m_DictionaryEnglish.Add("starlet", "Half-rounded form in enameled steel; hearth door with broad sight on the flame, new self-cleaning system.");
			m_DictionaryFrench.Add("starlet", "Habillage arrondi en acier verni, porte foyer avec ample vision de la flamme et système 'vitre propre'.");
			m_DictionaryGerman.Add("starlet", "Halb-abgerundete Form aus lackiertem Stahl und Keramikseite mit gewellter Oberfläche; Feuerraumtür mit breitem Flammensicht  und neuem Scheibenspülungssystem.");
			//starlet
		}

		/// <summary>
		/// Resolves a key in the table for the current system language. French checks only the
		/// French table and German only the German one. Every other value of
		/// Application.systemLanguage, including Unknown, uses the English table.
		/// </summary>
		public static string GetString(string key){

			// The system language is read on each call and not cached, so each lookup follows the
			// value the platform reports at that moment.
			if (Application.systemLanguage == SystemLanguage.French) {
				// Checking ContainsKey before the indexer avoids a KeyNotFoundException; a null
				// key would still throw ArgumentNullException here.
				if (m_DictionaryFrench.ContainsKey (key)) {
					return m_DictionaryFrench [key];
				}

			} else if (Application.systemLanguage == SystemLanguage.German) {
				if (m_DictionaryGerman.ContainsKey (key)) {
					return m_DictionaryGerman [key];
				}


			} else {
				// Example: with an Italian system language, GetString("close_yes") lands in this
				// branch and returns the English Quit.
				if (m_DictionaryEnglish.ContainsKey (key)) {
					return m_DictionaryEnglish [key];
				}



			}

			// Reached when the chosen table lacks the key, whichever branch ran. The key is logged
			// and the sentinel NOT_FOUND is returned, so callers such as Info store that text
			// instead of receiving null or an exception.
			Debug.Log ("CHIAVE NON TROVATA: " + key);
			return "NOT_FOUND";
		}
	}



	/// <summary>
	/// The type argument is ignored, so every call resolves the key through GetString the same way;
	/// both shown callers pass "text". As an instance method it needs a Translator reference, even
	/// though the lookup itself is static.
	/// </summary>
	public string getTranslation(string key, string type){

		return LanguageStrings.GetString (key);


	}



}
