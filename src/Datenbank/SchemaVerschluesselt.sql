-- Database schema of the point-of-sale back end, written for the MariaDB of the SQL Server
-- stand-in (stubs/): what differs for the encrypted database. Loaded after Schema.sql.
-- Personal columns hold ENCRYPTBYKEY ciphertext: 16 bytes key guid, 4 bytes version,
-- 16 bytes IV, then AES output. Width for n characters: 4*n (utf8mb4) + 52 bytes;
-- memos are BLOBs (they do not count against MariaDB's 65535-byte row limit).

ALTER TABLE kund
    MODIFY kund_kurz         VARBINARY(100) NULL,
    MODIFY kund_memo         BLOB           NULL,
    MODIFY kund_kundenkarte  VARBINARY(136) NULL,
    MODIFY kund_USt_Ident    VARBINARY(116) NULL;

ALTER TABLE kdap
    MODIFY kdap_name      VARBINARY(532) NULL,
    MODIFY kdap_position  VARBINARY(252) NULL,
    MODIFY kdap_mail      VARBINARY(372) NULL,
    MODIFY kdap_telefon   VARBINARY(116) NULL;

ALTER TABLE kabz
    MODIFY kabz_dt_satzc1  VARBINARY(564) NULL,
    MODIFY kabz_dt_satzc2  VARBINARY(564) NULL;

-- Addresses of the encrypted database (AdreKasseEncMapper): the columns of adre, the 20
-- text columns it decrypts as ciphertext.
CREATE TABLE adrek (
    adre_typ         INT              NOT NULL,
    adre_ansart      INT              NOT NULL,
    adre_key_adre    INT              NOT NULL,
    adre_mandant     INT              NOT NULL,
    adre_land        VARCHAR(3)       NULL,
    adre_memo        BLOB             NULL,
    adre_anrede      VARCHAR(30)      NULL,
    adre_name1       VARBINARY(292)   NULL,
    adre_name2       VARBINARY(292)   NULL,
    adre_strasse     VARBINARY(172)   NULL,
    adre_pofa        VARBINARY(132)   NULL,
    adre_plz         VARBINARY(84)    NULL,
    adre_plzpofa     VARBINARY(84)    NULL,
    adre_ort         VARBINARY(172)   NULL,
    adre_telefon     VARBINARY(116)   NULL,
    adre_telefax     VARBINARY(116)   NULL,
    adre_internet    VARBINARY(212)   NULL,
    adre_email       VARBINARY(372)   NULL,
    adre_editor      INT              NOT NULL,
    adre_editdat     DATETIME(3)      NOT NULL,
    adre_anre        DECIMAL(18,0)    NOT NULL DEFAULT 0,
    adre_titel       VARBINARY(132)   NULL,
    adre_infix       VARBINARY(112)   NULL,
    adre_pofa_ort    VARBINARY(172)   NULL,
    adre_hausnummer  VARBINARY(112)   NULL,
    adre_mobiltel    VARBINARY(116)   NULL,
    adre_initials    VARBINARY(112)   NULL,
    adre_kategorie   TINYINT UNSIGNED NOT NULL DEFAULT 0,
    adre_firma       VARBINARY(292)   NULL,
    adre_firma2      VARBINARY(292)   NULL,
    PRIMARY KEY (adre_typ, adre_ansart, adre_key_adre, adre_mandant)
);

-- Option 5010: the database is encrypted.
INSERT INTO opti (opti_mandant, opti_option, opti_userid, opti_pcname, opti_bezeichnung, opti_typ, opti_wert, opti_editor, opti_editdat)
VALUES (1, 5010, 0, '', 'Datenbank verschluesselt', 'L', '1', 0, NOW());
