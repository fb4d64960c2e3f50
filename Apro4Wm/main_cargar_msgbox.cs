namespace Telnorel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;

    using Common;
    using dzHW;
    using GPS;
    using PopUp2;
    using Phone;
    using ProgressBar;
    using Serial;

    /// <summary>
    ///Traslación de Main.b4p a C#. 
    ///Main para C# es la clase  B4P.
    ///</summary>
    public partial class b4p
    {
#region Funciones

#region _main_cargar_msgbox
private string __main_cargar_msgbox()
{
try{
//Línea 81 main.b4p
__main_spain.Add("Avisador de radares GPS\r\nAPro para Windows Mobile\r\n\r\nVERSION DE EVALUACIÓN\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 82 main.b4p
__main_catalunya.Add("Avisador de radars GPS\r\nAPro per Windows Mobile\r\n\r\nVERSIO D'EVALUACIÓ\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 83 main.b4p
__main_england.Add("GPS Warning System\r\nAPro for Windows Mobile\r\n\r\nDEMO VERSION\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 84 main.b4p
__main_france.Add("Alerte GPS\r\nAPro pour Windows Mobile\r\n\r\nVersion d'évaluation\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 85 main.b4p
__main_netherland.Add("Avisador de radars\r\nAPro per Windows Mobile\r\n\r\nVERSIO D'EVALUACIÓ\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 86 main.b4p
__main_spain.Add("Ha ocurrido un error al inicializar la aplicación.\r\nCompruebe que existe suficientes recursos\r\n\r\nDetenga otras aplicaciones sio es necesario o reinicie Windows Mobile");

//Línea 87 main.b4p
__main_catalunya.Add("S'ha produït un error en inicialitzar l'aplicació.\r\nComproveu que hi ha prou recursos\r\n\r\nAturi altres aplicacions si és necessari o reinicieu Windows Mobile");

//Línea 88 main.b4p
__main_england.Add("An error occurred while initializing the application.\r\nMake sure there is enough memory\r\n\r\nStop other applications if necessary or restart Windows Mobile");

//Línea 89 main.b4p
__main_france.Add("Une erreur s'est produite lors de l'initialisation de l'application.\r\nAssurez-vous qu'il ya assez de mémoire\r\n\r\nStop si nécessaire d'autres applications ou redémarrez Windows Mobile");

//Línea 90 main.b4p
__main_netherland.Add("Een fout opgetreden bij het initialiseren van de aanvraag.\r\nZorg dat er voldoende geheugen\r\n\r\nStop zo nodig andere toepassingen of start Windows Mobile");

//Línea 91 main.b4p
__main_spain.Add("Error al conectar con el dispositivo!\r\nRevise la configuración!");

//Línea 92 main.b4p
__main_catalunya.Add("Error en connectar amb el dispositiu!\r\nRevisi la configuració!");

//Línea 93 main.b4p
__main_england.Add("Failed to connect to the device!\r\nReview the settings!");

//Línea 94 main.b4p
__main_france.Add("Impossible de se connecter à l'appareil!\r\nExaminez les paramètres!");

//Línea 95 main.b4p
__main_netherland.Add("Mislukt om verbinding te maken met het apparaat!\r\nControleer de instellingen!");

//Línea 96 main.b4p
__main_spain.Add("El GPS se desconectó.\r\n¿Desea reconectar?");

//Línea 97 main.b4p
__main_catalunya.Add("El GPS es desconnectat.\r\nVoleu reconnectar?");

//Línea 98 main.b4p
__main_england.Add("GPS is disconnected.\r\nWant to reconnect?");

//Línea 99 main.b4p
__main_france.Add("Le GPS est déconnecté.\r\nVoulez-vous reconnecter?");

//Línea 100 main.b4p
__main_netherland.Add("GPS is verbroken.\r\nWilt herstellen?");

//Línea 101 main.b4p
__main_spain.Add("Opción no disponible!");

//Línea 102 main.b4p
__main_catalunya.Add("Opció no disponible!");

//Línea 103 main.b4p
__main_england.Add("Option not available!");

//Línea 104 main.b4p
__main_france.Add("Option non disponible!");

//Línea 105 main.b4p
__main_netherland.Add("Optie niet beschikbaar!");

//Línea 106 main.b4p
__main_spain.Add("¡No hay datos disponibles!");

//Línea 107 main.b4p
__main_catalunya.Add("No hi ha dades disponibles!");

//Línea 108 main.b4p
__main_england.Add("No data available!");

//Línea 109 main.b4p
__main_france.Add("Pas de données disponibles!");

//Línea 110 main.b4p
__main_netherland.Add("Geen gegevens beschikbaar!");

//Línea 111 main.b4p
__main_spain.Add("Sin Datos");

//Línea 112 main.b4p
__main_catalunya.Add("Sense Dades");

//Línea 113 main.b4p
__main_england.Add("No Data");

//Línea 114 main.b4p
__main_france.Add("Pas de données");

//Línea 115 main.b4p
__main_netherland.Add("Geen gegevens");

//Línea 116 main.b4p
__main_spain.Add("No hay mas datos");

//Línea 117 main.b4p
__main_catalunya.Add("No hi ha més dades");

//Línea 118 main.b4p
__main_england.Add("No more data");

//Línea 119 main.b4p
__main_france.Add("Pas plus de données");

//Línea 120 main.b4p
__main_netherland.Add("Nooit meer gegevens");

//Línea 121 main.b4p
__main_spain.Add("Introduzca correctamente la latitud!");

//Línea 122 main.b4p
__main_catalunya.Add("Introduïu correctament la latitud!");

//Línea 123 main.b4p
__main_england.Add("Enter the correct latitude!");

//Línea 124 main.b4p
__main_france.Add("Entrez la bonne latitude!");

//Línea 125 main.b4p
__main_netherland.Add("Voer de juiste breedte!");

//Línea 126 main.b4p
__main_spain.Add("Introduzca correctamente la longitud!");

//Línea 127 main.b4p
__main_catalunya.Add("Introduïu correctament la longitud!");

//Línea 128 main.b4p
__main_england.Add("Enter the correct longitude!");

//Línea 129 main.b4p
__main_france.Add("Entrez la bonne longueur!");

//Línea 130 main.b4p
__main_netherland.Add("Voer de juiste lengte!");

//Línea 131 main.b4p
__main_spain.Add("Introduzca correctamente el rumbo!\r\nDe 0º a 360º");

//Línea 132 main.b4p
__main_catalunya.Add("Introduïu correctament el rumb!\r\nDe 0º a 360º");

//Línea 133 main.b4p
__main_england.Add("Enter the correct bearing!\r\n0 º to 360 º");

//Línea 134 main.b4p
__main_france.Add("Saisissez le bon chemin!\r\n0 º à 360 º");

//Línea 135 main.b4p
__main_netherland.Add("Voer het juiste pad!\r\n0 º tot 360 º");

//Línea 136 main.b4p
__main_spain.Add("¿Esta Vd. Seguro?");

//Línea 137 main.b4p
__main_catalunya.Add("Segur?");

//Línea 138 main.b4p
__main_england.Add("Are you sure?");

//Línea 139 main.b4p
__main_france.Add("Etes-vous sûr?");

//Línea 140 main.b4p
__main_netherland.Add("Weet je het zeker?");

//Línea 141 main.b4p
__main_spain.Add("Borrar");

//Línea 142 main.b4p
__main_catalunya.Add("Suprimeix");

//Línea 143 main.b4p
__main_england.Add("Delete");

//Línea 144 main.b4p
__main_france.Add("Supprimer");

//Línea 145 main.b4p
__main_netherland.Add("Wissen");

//Línea 146 main.b4p
__main_spain.Add("Borrar Todo");

//Línea 147 main.b4p
__main_catalunya.Add("Esborrar Tot");

//Línea 148 main.b4p
__main_england.Add("Clear All");

//Línea 149 main.b4p
__main_france.Add("Effacer tout");

//Línea 150 main.b4p
__main_netherland.Add("Alles wissen");

//Línea 151 main.b4p
__main_spain.Add("Error al calcular los datos!");

//Línea 152 main.b4p
__main_catalunya.Add("Error en calcular les dades!");

//Línea 153 main.b4p
__main_england.Add("Error in calculating the data!");

//Línea 154 main.b4p
__main_france.Add("Erreur dans le calcul des données!");

//Línea 155 main.b4p
__main_netherland.Add("Fout in de berekening van de gegevens!");

//Línea 156 main.b4p
__main_spain.Add("Debe poner alguna distancia o nivel de aviso");

//Línea 157 main.b4p
__main_catalunya.Add("S'ha de posar alguna distància o nivell d'avís");

//Línea 158 main.b4p
__main_england.Add("You must put some distance or level warning");

//Línea 159 main.b4p
__main_france.Add("Vous devez mettre de la distance ou le niveau d'alerte");

//Línea 160 main.b4p
__main_netherland.Add("Moet je enige afstand of niveau waarschuwing");

//Línea 161 main.b4p
__main_spain.Add("Dst. / Aviso");

//Línea 162 main.b4p
__main_catalunya.Add("Distància / Avís");

//Línea 163 main.b4p
__main_england.Add("Distance / Warning");

//Línea 164 main.b4p
__main_france.Add("Distance / Avertissement");

//Línea 165 main.b4p
__main_netherland.Add("Afstand / Waarschuwing");

//Línea 166 main.b4p
__main_spain.Add("El nivel de aviso va de 0 a 4");

//Línea 167 main.b4p
__main_catalunya.Add("El nivell d'avís va de 0 a 4");

//Línea 168 main.b4p
__main_england.Add("The alert level goes from 0 to 4");

//Línea 169 main.b4p
__main_france.Add("Le niveau d'alerte passe de 0 à 4");

//Línea 170 main.b4p
__main_netherland.Add("De alarmdrempel gaat van 0 tot 4");

//Línea 171 main.b4p
__main_spain.Add("Debe seleccionar la columna de Distancia o Nivel!");

//Línea 172 main.b4p
__main_catalunya.Add("Heu de seleccionar la columna d'Distància o Nivell!");

//Línea 173 main.b4p
__main_england.Add("You must select the column level or Distance!");

//Línea 174 main.b4p
__main_france.Add("Vous devez sélectionner le niveau de la colonne ou à distance!");

//Línea 175 main.b4p
__main_netherland.Add("Moet u de kolom of Afstand!");

//Línea 176 main.b4p
__main_spain.Add("Dato invalido");

//Línea 177 main.b4p
__main_catalunya.Add("Dada No valida");

//Línea 178 main.b4p
__main_england.Add("Invalid data");

//Línea 179 main.b4p
__main_france.Add("Données non valides");

//Línea 180 main.b4p
__main_netherland.Add("Ongeldige gegevens");

//Línea 182 main.b4p
__main_spain.Add("Para poder actualizar la base de datos, debe estar registrado.\r\n\r\nFabrikam Labs 2008");

//Línea 183 main.b4p
__main_catalunya.Add("Per poder actualitzar la base de dades, ha d'estar registrat.\r\n\r\nFabrikam Labs 2008");

//Línea 184 main.b4p
__main_england.Add("To update the database, you must be registered.\r\n\r\nFabrikam Labs 2008");

//Línea 185 main.b4p
__main_france.Add("Pour mettre à jour la base de données, vous devez être inscrit.\r\n\r\nFabrikam Labs 2008");

//Línea 186 main.b4p
__main_netherland.Add("Om de database te updaten, moet u geregistreerd zijn.\r\n\r\nFabrikam Labs 2008");

//Línea 187 main.b4p
__main_spain.Add("¿Desea continuar?");

//Línea 188 main.b4p
__main_catalunya.Add("Voleu continuar?");

//Línea 189 main.b4p
__main_england.Add("Continue?");

//Línea 190 main.b4p
__main_france.Add("Continuer?");

//Línea 191 main.b4p
__main_netherland.Add("Doorgaan?");

//Línea 192 main.b4p
__main_spain.Add("Actualizar");

//Línea 193 main.b4p
__main_catalunya.Add("Actualitzar");

//Línea 194 main.b4p
__main_england.Add("Update");

//Línea 195 main.b4p
__main_france.Add("Mettre à jour");

//Línea 196 main.b4p
__main_netherland.Add("Update");

//Línea 197 main.b4p
__main_spain.Add("Descarga completa!");

//Línea 198 main.b4p
__main_catalunya.Add("Descàrrega completa!");

//Línea 199 main.b4p
__main_england.Add("Download Complete!");

//Línea 200 main.b4p
__main_france.Add("Téléchargement complet!");

//Línea 201 main.b4p
__main_netherland.Add("Download Complete!");

//Línea 202 main.b4p
__main_spain.Add("Error en la descarga!\r\nCompruebe que tenga una conexión activa.");

//Línea 203 main.b4p
__main_catalunya.Add("Error en la descàrrega!\r\nComproveu que tingui una connexió activa.");

//Línea 204 main.b4p
__main_england.Add("Download Error!\r\nCheck that you have an active connection.");

//Línea 205 main.b4p
__main_france.Add("Télécharger Error!\r\nVérifiez que vous avez une connexion active.");

//Línea 206 main.b4p
__main_netherland.Add("Download Fout!\r\nControleer of u een actieve verbinding.");

//Línea 207 main.b4p
__main_spain.Add("¿ESTA VD. SEGURO?\r\n\r\nVD. VA A EMITIR UN MENSAJE DE AUXILIO\r\n\r\nEL AVISADOR SE PONDRÁ EN MODO URGENCIA");

//Línea 208 main.b4p
__main_catalunya.Add("SEGUR?\r\n\r\nVA A ENVIAR UN MISSATGE DE AUXILI\r\n\r\nEL AVISADOR GPS ES POSARÀ EN MODO URGÈNCIA");

//Línea 209 main.b4p
__main_england.Add("ARE YOU SURE?\r\n\r\nWILL SEND A MESSAGE FOR HELP\r\n\r\nNOTICE GPS MODE WILL BE URGENT");

//Línea 210 main.b4p
__main_france.Add("Etes-vous sûr?\r\n\r\nEnverra un message D'AIDE\r\n\r\nAVIS DE MODE GPS SERA URGENT");

//Línea 211 main.b4p
__main_netherland.Add("ARE YOU SURE?\r\n\r\nWILL SEND A MESSAGE VOOR HULP\r\n\r\nAANKONDIGING ZAL IN NOODGEVALLEN MODE");

//Línea 212 main.b4p
__main_spain.Add("ATENCION");

//Línea 213 main.b4p
__main_catalunya.Add("ATENCIO");

//Línea 214 main.b4p
__main_england.Add("ATTENTION");

//Línea 215 main.b4p
__main_france.Add("ATTENTION");

//Línea 216 main.b4p
__main_netherland.Add("ATTENTIE");

//Línea 217 main.b4p
__main_spain.Add("¡NECESITO CONFIRMACION!");

//Línea 218 main.b4p
__main_catalunya.Add("NECESSITO CONFIRMACIÓ!");

//Línea 219 main.b4p
__main_england.Add("WE NEED CONFIRMATION!");

//Línea 220 main.b4p
__main_france.Add("NOUS AVONS BESOIN DE CONFIRMATION!");

//Línea 221 main.b4p
__main_netherland.Add("WE NEED BEVESTIGING!");

//Línea 222 main.b4p
__main_spain.Add("CONFIRMACION");

//Línea 223 main.b4p
__main_catalunya.Add("CONFIRMACIÓ");

//Línea 224 main.b4p
__main_england.Add("CONFIRMATION");

//Línea 225 main.b4p
__main_france.Add("CONFIRMATION");

//Línea 226 main.b4p
__main_netherland.Add("BEVESTIGING");

//Línea 227 main.b4p
__main_spain.Add("¡PDA sin teléfono!");

//Línea 228 main.b4p
__main_catalunya.Add("PDA sense telèfon!");

//Línea 229 main.b4p
__main_england.Add("¡PPC without phone!");

//Línea 230 main.b4p
__main_france.Add("PDA sans téléphone!");

//Línea 231 main.b4p
__main_netherland.Add("PDA zonder telefoon!");

//Línea 232 main.b4p
__main_spain.Add("Error al apagar la antena 966/660.");

//Línea 233 main.b4p
__main_catalunya.Add("Error en apagar l'antena 966/660.");

//Línea 234 main.b4p
__main_england.Add("Failed to turn off the antenna 966/660.");

//Línea 235 main.b4p
__main_france.Add("Impossible de désactiver l'antenne 966/660.");

//Línea 236 main.b4p
__main_netherland.Add("Mislukt het uitschakelen van de antenne 966/660.");

//Línea 237 main.b4p
__main_spain.Add("Error al intentar desconectar la antena Merlin.");

//Línea 238 main.b4p
__main_catalunya.Add("Error en intentar desconnectar l'antena Merlin.");

//Línea 239 main.b4p
__main_england.Add("Error while trying to disconnect the Merlin antenna.");

//Línea 240 main.b4p
__main_france.Add("Erreur lors de la tentative de déconnecter l'antenne Merlin.");

//Línea 241 main.b4p
__main_netherland.Add("Error while trying to koppel de antenne Merlin.");

//Línea 242 main.b4p
__main_spain.Add("Error al apagar la antena 975R.");

//Línea 243 main.b4p
__main_catalunya.Add("Error en apagar l'antena 975R.");

//Línea 244 main.b4p
__main_england.Add("Failed to turn off the antenna 975R.");

//Línea 245 main.b4p
__main_france.Add("Impossible de désactiver l'antenne 975R.");

//Línea 246 main.b4p
__main_netherland.Add("Mislukt het uitschakelen van de antenne 975R.");

//Línea 247 main.b4p
__main_spain.Add("No existe licencia.lic\r\n\r\nDeberá adquirir una licencia o si le ha caducado, solicitar una nueva a Fabrikam Labs.");

//Línea 248 main.b4p
__main_catalunya.Add("No existeix 'licencia.lic'\r\n\r\nHaurà d'adquirir una llicència o si li ha caducat, sol licitar una de nova a Fabrikam Labs.");

//Línea 249 main.b4p
__main_england.Add("Can't find 'licencia.lic'\r\n\r\nYou must acquire a license or if it has expired, a new request to Fabrikam Labs.");

//Línea 250 main.b4p
__main_france.Add("Là bas 'licencia.lic'\r\n\r\nVous devez acquérir une licence, ou si elle a expiré, une nouvelle demande à le Fabrikam Labs.");

//Línea 251 main.b4p
__main_netherland.Add("Daar 'licencia.lic'\r\n\r\nU moet een licentie of wanneer deze reeds is verstreken, een nieuw verzoek tot Fabrikam Labs.");

//Línea 252 main.b4p
__main_spain.Add("Falta el código de activación!");

//Línea 253 main.b4p
__main_catalunya.Add("No hi ha el codi d'activació!");

//Línea 254 main.b4p
__main_england.Add("There is no activation code!");

//Línea 255 main.b4p
__main_france.Add("Il n'y a pas de code d'activation!");

//Línea 256 main.b4p
__main_netherland.Add("Er is geen activatie code!");

//Línea 257 main.b4p
__main_spain.Add("Código incorrecto!");

//Línea 258 main.b4p
__main_catalunya.Add("Codi incorrecte!");

//Línea 259 main.b4p
__main_england.Add("Incorrect code!");

//Línea 260 main.b4p
__main_france.Add("Code incorrect!");

//Línea 261 main.b4p
__main_netherland.Add("Verkeerde code!");

//Línea 262 main.b4p
__main_spain.Add("APro para Windows ha sido registrado para ");

//Línea 263 main.b4p
__main_catalunya.Add("Apro per a Windows ha estat registrat per ");

//Línea 264 main.b4p
__main_england.Add("APro for Windows has been registered for ");

//Línea 265 main.b4p
__main_france.Add("Apro pour Windows a été enregistrée pour ");

//Línea 266 main.b4p
__main_netherland.Add("APro voor Windows is geregistreerd voor ");

//Línea 267 main.b4p
__main_spain.Add("Código de activación caducado!\r\n\r\nSolicitar otro a Fabrikam Labs");

//Línea 268 main.b4p
__main_catalunya.Add("Codi d'activació caducat!\r\n\r\nSol licitar un altre a Fabrikam Labs");

//Línea 269 main.b4p
__main_england.Add("Activation code expired!\r\n\r\nRequest another to Fabrikam Labs");

//Línea 270 main.b4p
__main_france.Add("Code d'activation a expiré!\r\n\r\nDemande d'un autre Fabrikam Labs");

//Línea 271 main.b4p
__main_netherland.Add("Activeringscode verlopen!\r\n\r\nVerzoek een andere Fabrikam Labs");

//Línea 272 main.b4p
__main_spain.Add("No se han podido cargar los datos.\r\nEl fichero AvisosRD.txt esta vacio o no existe.");

//Línea 273 main.b4p
__main_catalunya.Add("No s'han pogut carregar les dades.\r\nEl fitxer AvisosRD.txt es buit o no existeix.");

//Línea 274 main.b4p
__main_england.Add("Failed to load data.\r\nAvisosRD.txt file is empty or does not exist.");

//Línea 275 main.b4p
__main_france.Add("Impossible de charger les données.\r\nLe fichier AvisosRD.txt est vide ou n'existe pas.");

//Línea 276 main.b4p
__main_netherland.Add("Failed to load gegevens.\r\nAvisosRD.txt Het bestand is leeg of bestaat niet.");

//Línea 277 main.b4p
__main_spain.Add("Alt. ");

//Línea 278 main.b4p
__main_catalunya.Add("Alt. ");

//Línea 279 main.b4p
__main_england.Add("Alt. ");

//Línea 280 main.b4p
__main_france.Add("Alt. ");

//Línea 281 main.b4p
__main_netherland.Add("Hoo. ");

//Línea 282 main.b4p
__main_spain.Add("Puerto serie abierto.");

//Línea 283 main.b4p
__main_catalunya.Add("Port serie obert.");

//Línea 284 main.b4p
__main_england.Add("Serial port opened.");

//Línea 285 main.b4p
__main_france.Add("Serial port ouvert.");

//Línea 286 main.b4p
__main_netherland.Add("Seriële poort geopend.");

//Línea 287 main.b4p
__main_spain.Add("Intentando conectar...");

//Línea 288 main.b4p
__main_catalunya.Add("Intentant connectar...");

//Línea 289 main.b4p
__main_england.Add("Trying to connect...");

//Línea 290 main.b4p
__main_france.Add("Tentative de connexion...");

//Línea 291 main.b4p
__main_netherland.Add("Verbinding probeert te maken...");

//Línea 292 main.b4p
__main_spain.Add("Error al abrir GPS Driver ");

//Línea 293 main.b4p
__main_catalunya.Add("Error en obrir GPS Driver ");

//Línea 294 main.b4p
__main_england.Add("Error opening GPS Driver ");

//Línea 295 main.b4p
__main_france.Add("Erreur lors de l'ouverture GPS Driver ");

//Línea 296 main.b4p
__main_netherland.Add("Fout bij het openen van GPS Driver ");

//Línea 297 main.b4p
__main_spain.Add("Error al abrir el puerto ");

//Línea 298 main.b4p
__main_catalunya.Add("Error en obrir el port ");

//Línea 299 main.b4p
__main_england.Add("Failed to open port  ");

//Línea 300 main.b4p
__main_france.Add("Impossible d'ouvrir le port ");

//Línea 301 main.b4p
__main_netherland.Add("Failed to open poort ");

//Línea 302 main.b4p
__main_spain.Add("Teclear S o N");

//Línea 303 main.b4p
__main_catalunya.Add("Teclejar S o N");

//Línea 304 main.b4p
__main_england.Add("Press S (Yes) or N (No) ");

//Línea 305 main.b4p
__main_france.Add("Cliquez sur (S) Oui ou (N) Non");

//Línea 306 main.b4p
__main_netherland.Add("Klik op (S) Ja of (N) Nee");

//Línea 308 main.b4p
__main_spain.Add("Error en la conexión GPRS/3G");

//Línea 309 main.b4p
__main_catalunya.Add("Error en la conexió GPRS/3G");

//Línea 310 main.b4p
__main_england.Add("GPRS/3G connection error");

//Línea 311 main.b4p
__main_france.Add("Erreur lors de la connexion GPRS/3G");

//Línea 312 main.b4p
__main_netherland.Add("Fout in verband GPRS/3G");

//Línea 313 main.b4p
__main_spain.Add("Activación completada para ");

//Línea 314 main.b4p
__main_catalunya.Add("Activació completada per ");

//Línea 315 main.b4p
__main_england.Add("Activation OK for ");

//Línea 316 main.b4p
__main_france.Add("Activation OK pour");

//Línea 317 main.b4p
__main_netherland.Add("Activation OK ");

//Línea 318 main.b4p
__main_spain.Add("Existe nuevo software ver. :");

//Línea 319 main.b4p
__main_catalunya.Add("Existeix un nou soft ver. :");

//Línea 320 main.b4p
__main_england.Add("New software update ver.:");

//Línea 321 main.b4p
__main_france.Add("Il ya un nouveau logiciel ver.:");

//Línea 322 main.b4p
__main_netherland.Add("Er is een nieuwe software ver.:");

//Línea 323 main.b4p
__main_spain.Add("Existe nueva base de datos ver.:");

//Línea 324 main.b4p
__main_catalunya.Add("Existeix una nova base de dades ver. :");

//Línea 325 main.b4p
__main_england.Add("New database update ver.:");

//Línea 326 main.b4p
__main_france.Add("Il nouvelle base de données ver.:");

//Línea 327 main.b4p
__main_netherland.Add("Er nieuwe database ver.:");

//Línea 328 main.b4p
__main_spain.Add("No hay actualizaciones disponibles.");

//Línea 329 main.b4p
__main_catalunya.Add("No hi ha actualitzacions disponibles.");

//Línea 330 main.b4p
__main_england.Add("No updates available.");

//Línea 331 main.b4p
__main_france.Add("Aucune mise à jour disponible.");

//Línea 332 main.b4p
__main_netherland.Add("Geen updates beschikbaar.");

return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_cargar_msgbox");
return "";
}
}
#endregion
#region _main_encryptit
private string __main_encryptit(string var__main_a)
{
string var__main_b="";

string var__main_result="";

string var__main_c="";

double var__main_d=0;

double var__main_e=0;

try{
//Línea 1298 main.b4p
 var__main_string = this.__main_bit.StringToBytes((string)(var__main_a), (int)(0), (int)((double)(var__main_a).Length));

//Línea 1299 main.b4p
 var__main_secret = this.__main_crypto.Encrypt((((this.var__main_ed == "") ? 0 : double.Parse(this.var__main_ed, cul)) * (double)(3) + (double)(15)).ToString(cul), (byte[])var__main_string);

//Línea 1300 main.b4p
 var__main_c = "0";

 var__main_d = ((Array)var__main_secret).GetLength(0)-1;
 var__main_e = (var__main_c == "") ? 0 : double.Parse(var__main_c, cul);

while (var__main_e <= var__main_d)
{
//Línea 1301 main.b4p
 var__main_b = this.__main_bit.DecToHex((int)((byte[])var__main_secret)[(int)((var__main_c == "") ? 0 : double.Parse(var__main_c, cul))]);

//Línea 1302 main.b4p
if (var__main_b.Length < 2)
{
//Línea 1303 main.b4p
 var__main_b = "0" + var__main_b;
}

//Línea 1305 main.b4p
 var__main_result += var__main_b;

 var__main_e += 1;
 var__main_c = var__main_e.ToString(cul);
}

//Línea 1307 main.b4p
return var__main_result;
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_encryptit");
return "";
}
}
#endregion

#region _funcionesgps_Init
private string __funcionesgps_init()
{
try{
//Línea 2 funcionesgps.b4p
this.dateFormat = "dd.mm.yyyy".ToLower(cul).Replace("m","M");

//Línea 3 funcionesgps.b4p
this.__funcionesgps_day.Text = var__funcionesgps_strday;

//Línea 4 funcionesgps.b4p
this.__funcionesgps_month.Text = var__funcionesgps_strmonth;

//Línea 5 funcionesgps.b4p
this.__funcionesgps_year.Text = var__funcionesgps_stryear;

//Línea 6 funcionesgps.b4p
this.__funcionesgps_delta.Text = var__main_huso;

//Línea 7 funcionesgps.b4p
this.__funcionesgps_sunandmoon.show();

return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__funcionesgps_init");
return "";
}
}
#endregion

#region _main_encender_966
private string __main_encender_966()
{
int errorLabel = 0;

try{
//Línea 1384 main.b4p
if (this.err__main_encender_966>0 && this.err__main_encender_966==1)
{
//Línea 1385 main.b4p
 this.err__main_encender_966 = 0;
}
else
{
 errorLabel = 1;

//Línea 1388 main.b4p
 ((byte[])this.var__main_enviord)[0] = 128;

//Línea 1389 main.b4p
 ((byte[])this.var__main_enviord)[1] = 0;

//Línea 1391 main.b4p
if (__main_serial2.PortOpen.ToString(cul).ToLower(cul)=="true")
{
//Línea 1392 main.b4p
 this.__main_serial2.Output((byte[])this.var__main_enviord);
}

//Línea 1394 main.b4p
 this.var__main_antenaencendida = "true";
}

return "";
}
catch (Exception ex1)
{
if (errorLabel>0)
{
this.lastError = ex1;

 this.err__main_encender_966 = errorLabel;

 this.localVars = new string[]{};
 return this.__main_encender_966();
}

this.ShowError(ex1, "__main_encender_966");
return "";
}
}
#endregion

#region _main_mnuactualizarftp_Click
private string __main_mnuactualizarftp_click()
{
try{
//Línea 464 main.b4p
this.__main_fftpdowload.show();
 
return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_mnuactualizarftp_click");
return "";
}
}
#endregion

#region _main_txtficheroavisohora_GotFocus
private string __main_txtficheroavisohora_gotfocus()
{
try{
//Línea 1009 main.b4p
this.inputPanel.Enabled = bool.Parse("true".ToLower(cul));
 
return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_txtficheroavisohora_gotfocus");
return "";
}
}
#endregion

#region _main_nl_Click
private string __main_nl_click()
{
try{
//Línea 3659 main.b4p
this.__main_sel_lang("5");

//Línea 3660 main.b4p
this.__main_cambiar_idioma("5");

return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_nl_click");
return "";
}
}
#endregion

#region _main_FtcSinGps_Close
private string __main_ftcsingps_close()
{
try{
//Línea 1450 main.b4p
this.__main_timer4.Enabled = bool.Parse("false".ToLower(cul));

//Línea 1451 main.b4p
this.__main_timer1.Enabled = bool.Parse("true".ToLower(cul));

//Línea 1452 main.b4p
this.__main_timer2.Enabled = bool.Parse("true".ToLower(cul));
 
return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_ftcsingps_close");
return "";
}
}
#endregion

#region _main_fftpdowload_Show
private string __main_fftpdowload_show()
{
try{
//Línea 471 main.b4p
if (LCompareEqual(var__main_gpsexterno, "true"))
{
//Línea 472 main.b4p
this.__main_serial1.PortOpen = bool.Parse("false".ToLower(cul));
}
else
{
//Línea 474 main.b4p
this.__main_gpsdrv.Close();
}

//Línea 476 main.b4p
this.__main_timer1.Enabled = bool.Parse("false".ToLower(cul));

//Línea 477 main.b4p
this.__main_timer2.Enabled = bool.Parse("false".ToLower(cul));

//Línea 478 main.b4p
this.__main_timer3.Enabled = bool.Parse("false".ToLower(cul));

//Línea 480 main.b4p
this.__main_progressbarupdate.Value = 0;

//Línea 481 main.b4p
this.__main_imgbtnftpdownload.MyBitmap =this.Other.GetBitmapFromString(this.b4pdir+"\\p_descargar1.gif");

//Línea 483 main.b4p
this.__main_buscar_datos_version();

return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__main_fftpdowload_show");
return "";
}
}
#endregion

#region _funcionesgps_un_Close
private string __funcionesgps_un_close()
{
try{
return "";
}
catch (Exception ex1)
{
this.ShowError(ex1, "__funcionesgps_un_close");
return "";
}
}
#endregion

#endregion
}
}
