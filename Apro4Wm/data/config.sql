-- config.tsi: the program's settings (the .tsi is built from this file by Apro4Wm.csproj with the sqlite3 CLI).
-- Tables read with SELECT * are read by column index: keep the column order.

-- FTP: only column 5 is read, decrypted by __main_decryptit into the HTTP base URL (var__main_vhttp).
-- Column 5 = __main_encryptit("http://localhost:8642/"): AES-256-CBC, key SHA-256("427143"), IV MD5("427143"), PKCS7, upper-case hex:
--   printf 'http://localhost:8642/' | openssl enc -aes-256-cbc -K $(printf 427143 | openssl dgst -sha256 -hex | awk '{print $NF}') \
--     -iv $(printf 427143 | openssl dgst -md5 -hex | awk '{print $NF}') | xxd -p -u | tr -d '\n'
CREATE TABLE FTP (ID INTEGER PRIMARY KEY, F1 TEXT, F2 TEXT, F3 TEXT, F4 TEXT, HTTP TEXT);
INSERT INTO FTP VALUES (1,'','','','','BAD22751A05BB77F5C73B6BB4474300EBAE626089B64A13D564B767976502C84');

CREATE TABLE GPS (
  ID INTEGER PRIMARY KEY,          -- 0
  PUERTO TEXT,                     -- 1  COM port of an NMEA GPS ('0' = internal GPS driver on the device)
  BAUDIOS INTEGER,                 -- 2
  PARIDAD TEXT,                    -- 3
  BITS INTEGER,                    -- 4
  STOPBITS NUMERIC,                -- 5
  UNIDADES_VELOCIDAD INTEGER,      -- 6  1 km/h, 2 mph, 3 knots
  HUSO_HORARIO NUMERIC,            -- 7
  AVISO_HORA INTEGER,              -- 8
  SOUND_FILE TEXT,                 -- 9  '\file.wav'
  FILTRO1_ESCANEO INTEGER,         -- 10
  FILTRO2_ESCANEO INTEGER,         -- 11
  LARGO_ESCANEO INTEGER,           -- 12
  ANCHO_ESCANEO INTEGER,           -- 13
  AUTOSPEED TEXT,                  -- 14 'S'/'N'
  RECEPCION INTEGER,               -- 15 radar detector 0..4
  UNUSED16 TEXT,                   -- 16 never read
  A_GPS TEXT,                      -- 17 encrypted '0'/'1'
  LANG INTEGER,                    -- 18 1 ES, 2 C, 3 UK, 4 F, 5 NL
  RESU TEXT,                       -- 19 licence (encrypted), '' = evaluation version
  PARITY TEXT,                     -- 20 encrypted device id
  LIGHTON INTEGER,                 -- 21
  BACKGROUND INTEGER,              -- 22 online warnings on/off
  OLREQUEST INTEGER,               -- 23 minutes
  OLRESPONSE INTEGER,              -- 24 hours
  DEPURAR INTEGER,                 -- 25
  DEPURAR_CADA INTEGER);           -- 26 hours
INSERT INTO GPS VALUES (1,'0',4800,'N',8,1, 1,1,0,'', 30,15,3000,3000,'N', 0,'','', 1,'','', 0,0,10,2,0,24);

CREATE TABLE LIMITADOR (ID INTEGER PRIMARY KEY, VEL INTEGER, SOUND_FILE TEXT, PORCENTAJE INTEGER);
INSERT INTO LIMITADOR VALUES (1,0,'',0);

CREATE TABLE TIPO_CONTROL (CODIGO INTEGER PRIMARY KEY, NOMBRE TEXT, DISTANCIA INTEGER,
                           NIVEL_AVISO INTEGER, UNUSED4 TEXT, APROX TEXT);
INSERT INTO TIPO_CONTROL VALUES (1,'Radar fijo',500,3,'','S');
INSERT INTO TIPO_CONTROL VALUES (2,'Radar movil',400,2,'','N');
INSERT INTO TIPO_CONTROL VALUES (3,'Inicio tramo',800,1,'','N');
INSERT INTO TIPO_CONTROL VALUES (4,'Fin tramo',300,1,'','N');
INSERT INTO TIPO_CONTROL VALUES (5,'Semaforo',300,2,'','N');
INSERT INTO TIPO_CONTROL VALUES (6,'Tipo 6',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (7,'Tipo 7',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (8,'Tipo 8',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (9,'Tipo 9',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (10,'Tipo 10',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (11,'Tipo 11',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (12,'Tipo 12',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (13,'Tramo sin GPS',800,1,'','N');
INSERT INTO TIPO_CONTROL VALUES (14,'Tipo 14',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (15,'Tipo 15',0,0,'','N');
INSERT INTO TIPO_CONTROL VALUES (16,'Aviso usuario/on-line',500,2,'','N');

CREATE TABLE A (A TEXT, B TEXT, C TEXT, D TEXT, E TEXT, F TEXT, G TEXT, H TEXT,
                P TEXT, V INTEGER, X TEXT, GRABARPOS TEXT, Y TEXT, Z TEXT);
INSERT INTO A VALUES ('S','N','S','S','N','N','N','N','7',0,'A','N','S','N');
INSERT INTO A VALUES ('N','S','S','S','N','N','N','N','7',0,'B','N','S','N');
INSERT INTO A VALUES ('N','N','S','S','N','N','N','N','7',0,'C','N','S','N');

CREATE TABLE SOS (ID INTEGER PRIMARY KEY, TEXTO TEXT, TELEFONO TEXT, TELEFONO2 TEXT);
INSERT INTO SOS VALUES (1,'SOS','0','0');

CREATE TABLE DATOS_USUARIO (LATITUD REAL, LONGITUD REAL, RUMBO REAL, CARRETERA TEXT, PK TEXT,
                            COMENTARIO TEXT, TIPO INTEGER, FECHA DATETIME, LIMITE INTEGER);
