-- The BT card records database that CardRecordManager reads and writes.
CREATE TABLE btRoom (room_code VARCHAR(20), lock_no INT, guest_count INT);
CREATE TABLE btCard (card_type INT, card_no INT, subcard_no INT, room_code VARCHAR(20), emp_name VARCHAR(50), guest_memo VARCHAR(50));
