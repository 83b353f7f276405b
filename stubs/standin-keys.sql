-- Part of the SQL Server stand-in: emulates SQL Server's symmetric keys in MariaDB.
-- Loaded into each database by start-db.sh. The provider translates
--   OPEN SYMMETRIC KEY k DECRYPTION BY CERTIFICATE c  ->  CALL standin_open_symmetric_key('k', 'c')
--   CLOSE SYMMETRIC KEY k                             ->  CALL standin_close_symmetric_key('k')
-- Open keys are per session (connection): user variable @standin_open_keys (',KEY_A,KEY_B,').
-- ENCRYPTBYKEY / DECRYPTBYKEY give NULL while the key is not open, as SQL Server does.
-- Ciphertext: key guid (16 bytes) + version 01000000 (4) + random IV (16) + AES output.
-- MariaDB 10.11's AES_ENCRYPT has no IV argument, so the AES key of each value is derived
-- from the key material and that value's IV.

CREATE TABLE standin_symmetric_keys (
    key_name      VARCHAR(128) NOT NULL PRIMARY KEY,
    cert_name     VARCHAR(128) NOT NULL,
    key_guid      BINARY(16)   NOT NULL UNIQUE,
    key_material  BINARY(32)   NOT NULL
);

INSERT INTO standin_symmetric_keys (key_name, cert_name, key_guid, key_material) VALUES
    ('KEY_EBG_DSGVO', 'CERT_EBG_DSGVO', RANDOM_BYTES(16), RANDOM_BYTES(32)),
    ('KEY_FENNEBEX_DSGVO', 'CERT_FENNEBEX_DSGVO', RANDOM_BYTES(16), RANDOM_BYTES(32));

DELIMITER //

CREATE PROCEDURE standin_open_symmetric_key(IN p_key VARCHAR(128), IN p_cert VARCHAR(128))
BEGIN
    DECLARE v_message VARCHAR(300);
    IF NOT EXISTS (SELECT 1 FROM standin_symmetric_keys WHERE key_name = p_key AND cert_name = p_cert) THEN
        SET v_message = CONCAT('Cannot find symmetric key ', p_key, ' protected by certificate ', p_cert);
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_message;
    END IF;
    IF LOCATE(CONCAT(',', UPPER(p_key), ','), IFNULL(@standin_open_keys, ',')) = 0 THEN
        SET @standin_open_keys = CONCAT(IFNULL(@standin_open_keys, ','), UPPER(p_key), ',');
    END IF;
END//

CREATE PROCEDURE standin_close_symmetric_key(IN p_key VARCHAR(128))
BEGIN
    SET @standin_open_keys = REPLACE(IFNULL(@standin_open_keys, ','), CONCAT(',', UPPER(p_key), ','), ',');
END//

CREATE FUNCTION standin_key_is_open(p_key VARCHAR(128)) RETURNS TINYINT(1)
    NOT DETERMINISTIC NO SQL
BEGIN
    RETURN p_key IS NOT NULL AND LOCATE(CONCAT(',', UPPER(p_key), ','), IFNULL(@standin_open_keys, ',')) > 0;
END//

-- Key_GUID: the key's guid whether open or not (NULL if there is no such key).
CREATE FUNCTION Key_Guid(p_key VARCHAR(128)) RETURNS BINARY(16)
    NOT DETERMINISTIC READS SQL DATA
BEGIN
    RETURN (SELECT key_guid FROM standin_symmetric_keys WHERE key_name = p_key);
END//

CREATE FUNCTION ENCRYPTBYKEY(p_guid BINARY(16), p_clear VARBINARY(8000)) RETURNS VARBINARY(8100)
    NOT DETERMINISTIC READS SQL DATA
BEGIN
    DECLARE v_name VARCHAR(128);
    DECLARE v_material BINARY(32);
    DECLARE v_iv BINARY(16);
    IF p_guid IS NULL OR p_clear IS NULL THEN
        RETURN NULL;
    END IF;
    SET v_name = (SELECT key_name FROM standin_symmetric_keys WHERE key_guid = p_guid);
    IF NOT standin_key_is_open(v_name) THEN
        RETURN NULL;
    END IF;
    SET v_material = (SELECT key_material FROM standin_symmetric_keys WHERE key_guid = p_guid);
    SET v_iv = RANDOM_BYTES(16);
    RETURN CONCAT(p_guid, UNHEX('01000000'), v_iv,
                  AES_ENCRYPT(p_clear, UNHEX(SHA2(CONCAT(v_material, v_iv), 256))));
END//

CREATE FUNCTION DECRYPTBYKEY(p_cipher VARBINARY(8100)) RETURNS VARBINARY(8000)
    NOT DETERMINISTIC READS SQL DATA
BEGIN
    DECLARE v_name VARCHAR(128);
    DECLARE v_material BINARY(32);
    IF p_cipher IS NULL OR LENGTH(p_cipher) < 52 THEN
        RETURN NULL;
    END IF;
    SET v_name = (SELECT key_name FROM standin_symmetric_keys WHERE key_guid = LEFT(p_cipher, 16));
    IF NOT standin_key_is_open(v_name) THEN
        RETURN NULL;
    END IF;
    SET v_material = (SELECT key_material FROM standin_symmetric_keys WHERE key_guid = LEFT(p_cipher, 16));
    RETURN AES_DECRYPT(SUBSTRING(p_cipher, 37),
                       UNHEX(SHA2(CONCAT(v_material, SUBSTRING(p_cipher, 21, 16)), 256)));
END//

DELIMITER ;
