-- Seed data for ZYDB: one profile and one user who can log in with it (operator@zydesk.local),
-- the licence modules of an operator console, and where the statistics database is.
INSERT INTO database_info (application, version, revision) VALUES ('ZYDB', 17, 0)
INSERT INTO errorlevels (errorname) VALUES ('OK')
INSERT INTO errorlevels (errorname) VALUES ('WARNING')
INSERT INTO errorlevels (errorname) VALUES ('FAIL')

INSERT INTO usr (dn, display_name, smtp_address, usr_type_name, system_name, orig_system_name, pbx_id, usrExtendedID,
                 name, surname, company, department, office_phonenumber, mobile_phonenumber, phoneType, routingPriority)
VALUES (N'CN=Operator,OU=Users,O=ZyDesk', N'Operator', N'operator@zydesk.local', 'Person', 'ZyDesk', 'ZyDesk', N'100', 1,
        N'Ole', N'Operator', N'ZyDesk', N'Reception', N'100', N'+4512345678', 'Office', 0)
INSERT INTO usr (dn, display_name, usr_type_name, system_name, orig_system_name)
VALUES (N'CN=Reception,OU=Groups,O=ZyDesk', N'Reception', 'Group', 'ZyDesk', 'ZyDesk')
INSERT INTO member (usr_id, group_id) VALUES (1, 2)
INSERT INTO usr_extended (usr_id, manager, description) VALUES (1, N'', N'')
INSERT INTO zydesk_user (user_id, usr_dn) VALUES ('0000000000000000000000000000000a', N'CN=Operator,OU=Users,O=ZyDesk')

INSERT INTO switch_clienttimers (Clienttimer_Name) VALUES (N'Default')
INSERT INTO zydesk_profile (profile_name, group_sync_method, clienttimer_id) VALUES (N'Operator', 0, 1)
INSERT INTO zydesk_profile_usr_map (profile_id, usr_dn, access) VALUES (1, N'CN=Operator,OU=Users,O=ZyDesk', 1)
INSERT INTO zydesk_license_module (module_name, license_name) VALUES ('Operator_Target', 'Operator')
INSERT INTO zydesk_license_module (module_name, license_name) VALUES ('CallAction_All', 'CallAction')
INSERT INTO zydesk_profile_license_module_map (profile_id, module_name) VALUES (1, 'Operator_Target')

INSERT INTO zydesk_language (language_id, language_name, deleted, modified) VALUES ('en', N'English', 0, 0)

INSERT INTO system (system_id, name) VALUES (1, N'ZyDesk')
INSERT INTO device (device_id, system_id) VALUES (1, 1)
INSERT INTO switch_phones (usr_dn, PhoneTypeID, switch_extension, sip_callernumber, sip_displayname)
VALUES (N'CN=Operator,OU=Users,O=ZyDesk', 0, N'100', N'100', N'Operator')

-- The statistics database is served next to this one, on the default port.
INSERT INTO switch_globals (statDB_IP, statDB_Port, statDB_Instance, statDB_Usr, statDB_Pwd, statDB_DbName)
VALUES (N'127.0.0.1', 1433, NULL, N'zydesk', N'zydesk', N'StatDB')
