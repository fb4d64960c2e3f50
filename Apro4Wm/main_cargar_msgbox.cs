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
__main_spain.Add((object)"Avisador de radares GPS\r\nAPro para Windows Mobile\r\n\r\nVERSION DE EVALUACIÓN\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 82 main.b4p
__main_catalunya.Add((object)"Avisador de radars GPS\r\nAPro per Windows Mobile\r\n\r\nVERSIO D'EVALUACIÓ\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 83 main.b4p
__main_england.Add((object)"GPS Warning System\r\nAPro for Windows Mobile\r\n\r\nDEMO VERSION\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 84 main.b4p
__main_france.Add((object)"Alerte GPS\r\nAPro pour Windows Mobile\r\n\r\nVersion d'évaluation\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 85 main.b4p
__main_netherland.Add((object)"Avisador de radars\r\nAPro per Windows Mobile\r\n\r\nVERSIO D'EVALUACIÓ\r\nCopyright 2009\r\nFabrikam Labs");

//Línea 86 main.b4p
__main_spain.Add((object)"Ha ocurrido un error al inicializar la aplicación.\r\nCompruebe que existe suficientes recursos\r\n\r\nDetenga otras aplicaciones sio es necesario o reinicie Windows Mobile");

//Línea 87 main.b4p
__main_catalunya.Add((object)"S'ha produït un error en inicialitzar l'aplicació.\r\nComproveu que hi ha prou recursos\r\n\r\nAturi altres aplicacions si és necessari o reinicieu Windows Mobile");

//Línea 88 main.b4p
__main_england.Add((object)"An error occurred while initializing the application.\r\nMake sure there is enough memory\r\n\r\nStop other applications if necessary or restart Windows Mobile");

//Línea 89 main.b4p
__main_france.Add((object)"Une erreur s'est produite lors de l'initialisation de l'application.\r\nAssurez-vous qu'il ya assez de mémoire\r\n\r\nStop si nécessaire d'autres applications ou redémarrez Windows Mobile");

//Línea 90 main.b4p
__main_netherland.Add((object)"Een fout opgetreden bij het initialiseren van de aanvraag.\r\nZorg dat er voldoende geheugen\r\n\r\nStop zo nodig andere toepassingen of start Windows Mobile");

//Línea 91 main.b4p
__main_spain.Add((object)"Error al conectar con el dispositivo!\r\nRevise la configuración!");

//Línea 92 main.b4p
__main_catalunya.Add((object)"Error en connectar amb el dispositiu!\r\nRevisi la configuració!");

//Línea 93 main.b4p
__main_england.Add((object)"Failed to connect to the device!\r\nReview the settings!");

//Línea 94 main.b4p
__main_france.Add((object)"Impossible de se connecter à l'appareil!\r\nExaminez les paramètres!");

//Línea 95 main.b4p
__main_netherland.Add((object)"Mislukt om verbinding te maken met het apparaat!\r\nControleer de instellingen!");

//Línea 96 main.b4p
__main_spain.Add((object)"El GPS se desconectó.\r\n¿Desea reconectar?");

//Línea 97 main.b4p
__main_catalunya.Add((object)"El GPS es desconnectat.\r\nVoleu reconnectar?");

//Línea 98 main.b4p
__main_england.Add((object)"GPS is disconnected.\r\nWant to reconnect?");

//Línea 99 main.b4p
__main_france.Add((object)"Le GPS est déconnecté.\r\nVoulez-vous reconnecter?");

//Línea 100 main.b4p
__main_netherland.Add((object)"GPS is verbroken.\r\nWilt herstellen?");

//Línea 101 main.b4p
__main_spain.Add((object)"Opción no disponible!");

//Línea 102 main.b4p
__main_catalunya.Add((object)"Opció no disponible!");

//Línea 103 main.b4p
__main_england.Add((object)"Option not available!");

//Línea 104 main.b4p
__main_france.Add((object)"Option non disponible!");

//Línea 105 main.b4p
__main_netherland.Add((object)"Optie niet beschikbaar!");

//Línea 106 main.b4p
__main_spain.Add((object)"¡No hay datos disponibles!");

//Línea 107 main.b4p
__main_catalunya.Add((object)"No hi ha dades disponibles!");

//Línea 108 main.b4p
__main_england.Add((object)"No data available!");

//Línea 109 main.b4p
__main_france.Add((object)"Pas de données disponibles!");

//Línea 110 main.b4p
__main_netherland.Add((object)"Geen gegevens beschikbaar!");

//Línea 111 main.b4p
__main_spain.Add((object)"Sin Datos");

//Línea 112 main.b4p
__main_catalunya.Add((object)"Sense Dades");

//Línea 113 main.b4p
__main_england.Add((object)"No Data");

//Línea 114 main.b4p
__main_france.Add((object)"Pas de données");

//Línea 115 main.b4p
__main_netherland.Add((object)"Geen gegevens");

//Línea 116 main.b4p
__main_spain.Add((object)"No hay mas datos");

//Línea 117 main.b4p
__main_catalunya.Add((object)"No hi ha més dades");

//Línea 118 main.b4p
__main_england.Add((object)"No more data");

//Línea 119 main.b4p
__main_france.Add((object)"Pas plus de données");

//Línea 120 main.b4p
__main_netherland.Add((object)"Nooit meer gegevens");

//Línea 121 main.b4p
__main_spain.Add((object)"Introduzca correctamente la latitud!");

//Línea 122 main.b4p
__main_catalunya.Add((object)"Introduïu correctament la latitud!");

//Línea 123 main.b4p
__main_england.Add((object)"Enter the correct latitude!");

//Línea 124 main.b4p
__main_france.Add((object)"Entrez la bonne latitude!");

//Línea 125 main.b4p
__main_netherland.Add((object)"Voer de juiste breedte!");

//Línea 126 main.b4p
__main_spain.Add((object)"Introduzca correctamente la longitud!");

//Línea 127 main.b4p
__main_catalunya.Add((object)"Introduïu correctament la longitud!");

//Línea 128 main.b4p
__main_england.Add((object)"Enter the correct longitude!");

//Línea 129 main.b4p
__main_france.Add((object)"Entrez la bonne longueur!");

//Línea 130 main.b4p
__main_netherland.Add((object)"Voer de juiste lengte!");

//Línea 131 main.b4p
__main_spain.Add((object)"Introduzca correctamente el rumbo!\r\nDe 0º a 360º");

//Línea 132 main.b4p
__main_catalunya.Add((object)"Introduïu correctament el rumb!\r\nDe 0º a 360º");

//Línea 133 main.b4p
__main_england.Add((object)"Enter the correct bearing!\r\n0 º to 360 º");

//Línea 134 main.b4p
__main_france.Add((object)"Saisissez le bon chemin!\r\n0 º à 360 º");

//Línea 135 main.b4p
__main_netherland.Add((object)"Voer het juiste pad!\r\n0 º tot 360 º");

//Línea 136 main.b4p
__main_spain.Add((object)"¿Esta Vd. Seguro?");

//Línea 137 main.b4p
__main_catalunya.Add((object)"Segur?");

//Línea 138 main.b4p
__main_england.Add((object)"Are you sure?");

//Línea 139 main.b4p
__main_france.Add((object)"Etes-vous sûr?");

//Línea 140 main.b4p
__main_netherland.Add((object)"Weet je het zeker?");

//Línea 141 main.b4p
__main_spain.Add((object)"Borrar");

//Línea 142 main.b4p
__main_catalunya.Add((object)"Suprimeix");

//Línea 143 main.b4p
__main_england.Add((object)"Delete");

//Línea 144 main.b4p
__main_france.Add((object)"Supprimer");

//Línea 145 main.b4p
__main_netherland.Add((object)"Wissen");

//Línea 146 main.b4p
__main_spain.Add((object)"Borrar Todo");

//Línea 147 main.b4p
__main_catalunya.Add((object)"Esborrar Tot");

//Línea 148 main.b4p
__main_england.Add((object)"Clear All");

//Línea 149 main.b4p
__main_france.Add((object)"Effacer tout");

//Línea 150 main.b4p
__main_netherland.Add((object)"Alles wissen");

//Línea 151 main.b4p
__main_spain.Add((object)"Error al calcular los datos!");

//Línea 152 main.b4p
__main_catalunya.Add((object)"Error en calcular les dades!");

//Línea 153 main.b4p
__main_england.Add((object)"Error in calculating the data!");

//Línea 154 main.b4p
__main_france.Add((object)"Erreur dans le calcul des données!");

//Línea 155 main.b4p
__main_netherland.Add((object)"Fout in de berekening van de gegevens!");

//Línea 156 main.b4p
__main_spain.Add((object)"Debe poner alguna distancia o nivel de aviso");

//Línea 157 main.b4p
__main_catalunya.Add((object)"S'ha de posar alguna distància o nivell d'avís");

//Línea 158 main.b4p
__main_england.Add((object)"You must put some distance or level warning");

//Línea 159 main.b4p
__main_france.Add((object)"Vous devez mettre de la distance ou le niveau d'alerte");

//Línea 160 main.b4p
__main_netherland.Add((object)"Moet je enige afstand of niveau waarschuwing");

//Línea 161 main.b4p
__main_spain.Add((object)"Dst. / Aviso");

//Línea 162 main.b4p
__main_catalunya.Add((object)"Distància / Avís");

//Línea 163 main.b4p
__main_england.Add((object)"Distance / Warning");

//Línea 164 main.b4p
__main_france.Add((object)"Distance / Avertissement");

//Línea 165 main.b4p
__main_netherland.Add((object)"Afstand / Waarschuwing");

//Línea 166 main.b4p
__main_spain.Add((object)"El nivel de aviso va de 0 a 4");

//Línea 167 main.b4p
__main_catalunya.Add((object)"El nivell d'avís va de 0 a 4");

//Línea 168 main.b4p
__main_england.Add((object)"The alert level goes from 0 to 4");

//Línea 169 main.b4p
__main_france.Add((object)"Le niveau d'alerte passe de 0 à 4");

//Línea 170 main.b4p
__main_netherland.Add((object)"De alarmdrempel gaat van 0 tot 4");

//Línea 171 main.b4p
__main_spain.Add((object)"Debe seleccionar la columna de Distancia o Nivel!");

//Línea 172 main.b4p
__main_catalunya.Add((object)"Heu de seleccionar la columna d'Distància o Nivell!");

//Línea 173 main.b4p
__main_england.Add((object)"You must select the column level or Distance!");

//Línea 174 main.b4p
__main_france.Add((object)"Vous devez sélectionner le niveau de la colonne ou à distance!");

//Línea 175 main.b4p
__main_netherland.Add((object)"Moet u de kolom of Afstand!");

//Línea 176 main.b4p
__main_spain.Add((object)"Dato invalido");

//Línea 177 main.b4p
__main_catalunya.Add((object)"Dada No valida");

//Línea 178 main.b4p
__main_england.Add((object)"Invalid data");

//Línea 179 main.b4p
__main_france.Add((object)"Données non valides");

//Línea 180 main.b4p
__main_netherland.Add((object)"Ongeldige gegevens");

//Línea 182 main.b4p
__main_spain.Add((object)"Para poder actualizar la base de datos, debe estar registrado.\r\n\r\nFabrikam Labs 2008");

//Línea 183 main.b4p
__main_catalunya.Add((object)"Per poder actualitzar la base de dades, ha d'estar registrat.\r\n\r\nFabrikam Labs 2008");

//Línea 184 main.b4p
__main_england.Add((object)"To update the database, you must be registered.\r\n\r\nFabrikam Labs 2008");

//Línea 185 main.b4p
__main_france.Add((object)"Pour mettre à jour la base de données, vous devez être inscrit.\r\n\r\nFabrikam Labs 2008");

//Línea 186 main.b4p
__main_netherland.Add((object)"Om de database te updaten, moet u geregistreerd zijn.\r\n\r\nFabrikam Labs 2008");

//Línea 187 main.b4p
__main_spain.Add((object)"¿Desea continuar?");

//Línea 188 main.b4p
__main_catalunya.Add((object)"Voleu continuar?");

//Línea 189 main.b4p
__main_england.Add((object)"Continue?");

//Línea 190 main.b4p
__main_france.Add((object)"Continuer?");

//Línea 191 main.b4p
__main_netherland.Add((object)"Doorgaan?");

//Línea 192 main.b4p
__main_spain.Add((object)"Actualizar");

//Línea 193 main.b4p
__main_catalunya.Add((object)"Actualitzar");

//Línea 194 main.b4p
__main_england.Add((object)"Update");

//Línea 195 main.b4p
__main_france.Add((object)"Mettre à jour");

//Línea 196 main.b4p
__main_netherland.Add((object)"Update");

//Línea 197 main.b4p
__main_spain.Add((object)"Descarga completa!");

//Línea 198 main.b4p
__main_catalunya.Add((object)"Descàrrega completa!");

//Línea 199 main.b4p
__main_england.Add((object)"Download Complete!");

//Línea 200 main.b4p
__main_france.Add((object)"Téléchargement complet!");

//Línea 201 main.b4p
__main_netherland.Add((object)"Download Complete!");

//Línea 202 main.b4p
__main_spain.Add((object)"Error en la descarga!\r\nCompruebe que tenga una conexión activa.");

//Línea 203 main.b4p
__main_catalunya.Add((object)"Error en la descàrrega!\r\nComproveu que tingui una connexió activa.");

//Línea 204 main.b4p
__main_england.Add((object)"Download Error!\r\nCheck that you have an active connection.");

//Línea 205 main.b4p
__main_france.Add((object)"Télécharger Error!\r\nVérifiez que vous avez une connexion active.");

//Línea 206 main.b4p
__main_netherland.Add((object)"Download Fout!\r\nControleer of u een actieve verbinding.");

//Línea 207 main.b4p
__main_spain.Add((object)"¿ESTA VD. SEGURO?\r\n\r\nVD. VA A EMITIR UN MENSAJE DE AUXILIO\r\n\r\nEL AVISADOR SE PONDRÁ EN MODO URGENCIA");

//Línea 208 main.b4p
__main_catalunya.Add((object)"SEGUR?\r\n\r\nVA A ENVIAR UN MISSATGE DE AUXILI\r\n\r\nEL AVISADOR GPS ES POSARÀ EN MODO URGÈNCIA");

//Línea 209 main.b4p
__main_england.Add((object)"ARE YOU SURE?\r\n\r\nWILL SEND A MESSAGE FOR HELP\r\n\r\nNOTICE GPS MODE WILL BE URGENT");

//Línea 210 main.b4p
__main_france.Add((object)"Etes-vous sûr?\r\n\r\nEnverra un message D'AIDE\r\n\r\nAVIS DE MODE GPS SERA URGENT");

//Línea 211 main.b4p
__main_netherland.Add((object)"ARE YOU SURE?\r\n\r\nWILL SEND A MESSAGE VOOR HULP\r\n\r\nAANKONDIGING ZAL IN NOODGEVALLEN MODE");

//Línea 212 main.b4p
__main_spain.Add((object)"ATENCION");

//Línea 213 main.b4p
__main_catalunya.Add((object)"ATENCIO");

//Línea 214 main.b4p
__main_england.Add((object)"ATTENTION");

//Línea 215 main.b4p
__main_france.Add((object)"ATTENTION");

//Línea 216 main.b4p
__main_netherland.Add((object)"ATTENTIE");

//Línea 217 main.b4p
__main_spain.Add((object)"¡NECESITO CONFIRMACION!");

//Línea 218 main.b4p
__main_catalunya.Add((object)"NECESSITO CONFIRMACIÓ!");

//Línea 219 main.b4p
__main_england.Add((object)"WE NEED CONFIRMATION!");

//Línea 220 main.b4p
__main_france.Add((object)"NOUS AVONS BESOIN DE CONFIRMATION!");

//Línea 221 main.b4p
__main_netherland.Add((object)"WE NEED BEVESTIGING!");

//Línea 222 main.b4p
__main_spain.Add((object)"CONFIRMACION");

//Línea 223 main.b4p
__main_catalunya.Add((object)"CONFIRMACIÓ");

//Línea 224 main.b4p
__main_england.Add((object)"CONFIRMATION");

//Línea 225 main.b4p
__main_france.Add((object)"CONFIRMATION");

//Línea 226 main.b4p
__main_netherland.Add((object)"BEVESTIGING");

//Línea 227 main.b4p
__main_spain.Add((object)"¡PDA sin teléfono!");

//Línea 228 main.b4p
__main_catalunya.Add((object)"PDA sense telèfon!");

//Línea 229 main.b4p
__main_england.Add((object)"¡PPC without phone!");

//Línea 230 main.b4p
__main_france.Add((object)"PDA sans téléphone!");

//Línea 231 main.b4p
__main_netherland.Add((object)"PDA zonder telefoon!");

//Línea 232 main.b4p
__main_spain.Add((object)"Error al apagar la antena 966/660.");

//Línea 233 main.b4p
__main_catalunya.Add((object)"Error en apagar l'antena 966/660.");

//Línea 234 main.b4p
__main_england.Add((object)"Failed to turn off the antenna 966/660.");

//Línea 235 main.b4p
__main_france.Add((object)"Impossible de désactiver l'antenne 966/660.");

//Línea 236 main.b4p
__main_netherland.Add((object)"Mislukt het uitschakelen van de antenne 966/660.");

//Línea 237 main.b4p
__main_spain.Add((object)"Error al intentar desconectar la antena Merlin.");

//Línea 238 main.b4p
__main_catalunya.Add((object)"Error en intentar desconnectar l'antena Merlin.");

//Línea 239 main.b4p
__main_england.Add((object)"Error while trying to disconnect the Merlin antenna.");

//Línea 240 main.b4p
__main_france.Add((object)"Erreur lors de la tentative de déconnecter l'antenne Merlin.");

//Línea 241 main.b4p
__main_netherland.Add((object)"Error while trying to koppel de antenne Merlin.");

//Línea 242 main.b4p
__main_spain.Add((object)"Error al apagar la antena 975R.");

//Línea 243 main.b4p
__main_catalunya.Add((object)"Error en apagar l'antena 975R.");

//Línea 244 main.b4p
__main_england.Add((object)"Failed to turn off the antenna 975R.");

//Línea 245 main.b4p
__main_france.Add((object)"Impossible de désactiver l'antenne 975R.");

//Línea 246 main.b4p
__main_netherland.Add((object)"Mislukt het uitschakelen van de antenne 975R.");

//Línea 247 main.b4p
__main_spain.Add((object)"No existe licencia.lic\r\n\r\nDeberá adquirir una licencia o si le ha caducado, solicitar una nueva a Fabrikam Labs.");

//Línea 248 main.b4p
__main_catalunya.Add((object)"No existeix 'licencia.lic'\r\n\r\nHaurà d'adquirir una llicència o si li ha caducat, sol licitar una de nova a Fabrikam Labs.");

//Línea 249 main.b4p
__main_england.Add((object)"Can't find 'licencia.lic'\r\n\r\nYou must acquire a license or if it has expired, a new request to Fabrikam Labs.");

//Línea 250 main.b4p
__main_france.Add((object)"Là bas 'licencia.lic'\r\n\r\nVous devez acquérir une licence, ou si elle a expiré, une nouvelle demande à le Fabrikam Labs.");

//Línea 251 main.b4p
__main_netherland.Add((object)"Daar 'licencia.lic'\r\n\r\nU moet een licentie of wanneer deze reeds is verstreken, een nieuw verzoek tot Fabrikam Labs.");

//Línea 252 main.b4p
__main_spain.Add((object)"Falta el código de activación!");

//Línea 253 main.b4p
__main_catalunya.Add((object)"No hi ha el codi d'activació!");

//Línea 254 main.b4p
__main_england.Add((object)"There is no activation code!");

//Línea 255 main.b4p
__main_france.Add((object)"Il n'y a pas de code d'activation!");

//Línea 256 main.b4p
__main_netherland.Add((object)"Er is geen activatie code!");

//Línea 257 main.b4p
__main_spain.Add((object)"Código incorrecto!");

//Línea 258 main.b4p
__main_catalunya.Add((object)"Codi incorrecte!");

//Línea 259 main.b4p
__main_england.Add((object)"Incorrect code!");

//Línea 260 main.b4p
__main_france.Add((object)"Code incorrect!");

//Línea 261 main.b4p
__main_netherland.Add((object)"Verkeerde code!");

//Línea 262 main.b4p
__main_spain.Add((object)"APro para Windows ha sido registrado para ");

//Línea 263 main.b4p
__main_catalunya.Add((object)"Apro per a Windows ha estat registrat per ");

//Línea 264 main.b4p
__main_england.Add((object)"APro for Windows has been registered for ");

//Línea 265 main.b4p
__main_france.Add((object)"Apro pour Windows a été enregistrée pour ");

//Línea 266 main.b4p
__main_netherland.Add((object)"APro voor Windows is geregistreerd voor ");

//Línea 267 main.b4p
__main_spain.Add((object)"Código de activación caducado!\r\n\r\nSolicitar otro a Fabrikam Labs");

//Línea 268 main.b4p
__main_catalunya.Add((object)"Codi d'activació caducat!\r\n\r\nSol licitar un altre a Fabrikam Labs");

//Línea 269 main.b4p
__main_england.Add((object)"Activation code expired!\r\n\r\nRequest another to Fabrikam Labs");

//Línea 270 main.b4p
__main_france.Add((object)"Code d'activation a expiré!\r\n\r\nDemande d'un autre Fabrikam Labs");

//Línea 271 main.b4p
__main_netherland.Add((object)"Activeringscode verlopen!\r\n\r\nVerzoek een andere Fabrikam Labs");

//Línea 272 main.b4p
__main_spain.Add((object)"No se han podido cargar los datos.\r\nEl fichero AvisosRD.txt esta vacio o no existe.");

//Línea 273 main.b4p
__main_catalunya.Add((object)"No s'han pogut carregar les dades.\r\nEl fitxer AvisosRD.txt es buit o no existeix.");

//Línea 274 main.b4p
__main_england.Add((object)"Failed to load data.\r\nAvisosRD.txt file is empty or does not exist.");

//Línea 275 main.b4p
__main_france.Add((object)"Impossible de charger les données.\r\nLe fichier AvisosRD.txt est vide ou n'existe pas.");

//Línea 276 main.b4p
__main_netherland.Add((object)"Failed to load gegevens.\r\nAvisosRD.txt Het bestand is leeg of bestaat niet.");

//Línea 277 main.b4p
__main_spain.Add((object)"Alt. ");

//Línea 278 main.b4p
__main_catalunya.Add((object)"Alt. ");

//Línea 279 main.b4p
__main_england.Add((object)"Alt. ");

//Línea 280 main.b4p
__main_france.Add((object)"Alt. ");

//Línea 281 main.b4p
__main_netherland.Add((object)"Hoo. ");

//Línea 282 main.b4p
__main_spain.Add((object)"Puerto serie abierto.");

//Línea 283 main.b4p
__main_catalunya.Add((object)"Port serie obert.");

//Línea 284 main.b4p
__main_england.Add((object)"Serial port opened.");

//Línea 285 main.b4p
__main_france.Add((object)"Serial port ouvert.");

//Línea 286 main.b4p
__main_netherland.Add((object)"Seriële poort geopend.");

//Línea 287 main.b4p
__main_spain.Add((object)"Intentando conectar...");

//Línea 288 main.b4p
__main_catalunya.Add((object)"Intentant connectar...");

//Línea 289 main.b4p
__main_england.Add((object)"Trying to connect...");

//Línea 290 main.b4p
__main_france.Add((object)"Tentative de connexion...");

//Línea 291 main.b4p
__main_netherland.Add((object)"Verbinding probeert te maken...");

//Línea 292 main.b4p
__main_spain.Add((object)"Error al abrir GPS Driver ");

//Línea 293 main.b4p
__main_catalunya.Add((object)"Error en obrir GPS Driver ");

//Línea 294 main.b4p
__main_england.Add((object)"Error opening GPS Driver ");

//Línea 295 main.b4p
__main_france.Add((object)"Erreur lors de l'ouverture GPS Driver ");

//Línea 296 main.b4p
__main_netherland.Add((object)"Fout bij het openen van GPS Driver ");

//Línea 297 main.b4p
__main_spain.Add((object)"Error al abrir el puerto ");

//Línea 298 main.b4p
__main_catalunya.Add((object)"Error en obrir el port ");

//Línea 299 main.b4p
__main_england.Add((object)"Failed to open port  ");

//Línea 300 main.b4p
__main_france.Add((object)"Impossible d'ouvrir le port ");

//Línea 301 main.b4p
__main_netherland.Add((object)"Failed to open poort ");

//Línea 302 main.b4p
__main_spain.Add((object)"Teclear S o N");

//Línea 303 main.b4p
__main_catalunya.Add((object)"Teclejar S o N");

//Línea 304 main.b4p
__main_england.Add((object)"Press S (Yes) or N (No) ");

//Línea 305 main.b4p
__main_france.Add((object)"Cliquez sur (S) Oui ou (N) Non");

//Línea 306 main.b4p
__main_netherland.Add((object)"Klik op (S) Ja of (N) Nee");

//Línea 308 main.b4p
__main_spain.Add((object)"Error en la conexión GPRS/3G");

//Línea 309 main.b4p
__main_catalunya.Add((object)"Error en la conexió GPRS/3G");

//Línea 310 main.b4p
__main_england.Add((object)"GPRS/3G connection error");

//Línea 311 main.b4p
__main_france.Add((object)"Erreur lors de la connexion GPRS/3G");

//Línea 312 main.b4p
__main_netherland.Add((object)"Fout in verband GPRS/3G");

//Línea 313 main.b4p
__main_spain.Add((object)"Activación completada para ");

//Línea 314 main.b4p
__main_catalunya.Add((object)"Activació completada per ");

//Línea 315 main.b4p
__main_england.Add((object)"Activation OK for ");

//Línea 316 main.b4p
__main_france.Add((object)"Activation OK pour");

//Línea 317 main.b4p
__main_netherland.Add((object)"Activation OK ");

//Línea 318 main.b4p
__main_spain.Add((object)"Existe nuevo software ver. :");

//Línea 319 main.b4p
__main_catalunya.Add((object)"Existeix un nou soft ver. :");

//Línea 320 main.b4p
__main_england.Add((object)"New software update ver.:");

//Línea 321 main.b4p
__main_france.Add((object)"Il ya un nouveau logiciel ver.:");

//Línea 322 main.b4p
__main_netherland.Add((object)"Er is een nieuwe software ver.:");

//Línea 323 main.b4p
__main_spain.Add((object)"Existe nueva base de datos ver.:");

//Línea 324 main.b4p
__main_catalunya.Add((object)"Existeix una nova base de dades ver. :");

//Línea 325 main.b4p
__main_england.Add((object)"New database update ver.:");

//Línea 326 main.b4p
__main_france.Add((object)"Il nouvelle base de données ver.:");

//Línea 327 main.b4p
__main_netherland.Add((object)"Er nieuwe database ver.:");

//Línea 328 main.b4p
__main_spain.Add((object)"No hay actualizaciones disponibles.");

//Línea 329 main.b4p
__main_catalunya.Add((object)"No hi ha actualitzacions disponibles.");

//Línea 330 main.b4p
__main_england.Add((object)"No updates available.");

//Línea 331 main.b4p
__main_france.Add((object)"Aucune mise à jour disponible.");

//Línea 332 main.b4p
__main_netherland.Add((object)"Geen updates beschikbaar.");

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
