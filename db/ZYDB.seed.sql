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

-- The statistics database is served next to this one, on the default port; the softphones'
-- SIP server is this machine.
INSERT INTO switch_globals (statDB_IP, statDB_Port, statDB_Instance, statDB_Usr, statDB_Pwd, statDB_DbName,
    SoftphoneServerIP, SoftphoneServerPort, SoftphoneServerTransport)
VALUES (N'127.0.0.1', 1433, NULL, N'zydesk', N'zydesk', N'StatDB', N'127.0.0.1', 5060, N'udp')

-- What ZyDesk's start reads from the configuration (041): the sign-in server (stubs/Identity on
-- 127.0.0.1:14502, as start.sh starts it), the GateKeeper licence server (stubs/GateKeeper on
-- 127.0.0.1:14501) with the public half of stubs/GateKeeper/GateKeeperStub.key.xml, which that
-- stand-in prints at its start, and a plain (not SSL) link to it.
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'interfaces', NULL, N'interfaces', N'authProvider', N'identity')
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'interfaces', NULL, N'interfaces', N'identityServerAddress', N'http://127.0.0.1:14502')
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'interfaces', NULL, N'interfaces', N'zyMoGatekeeperUrl', N'tcp://127.0.0.1:14501')
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'GateKeeperConfig', NULL, N'GateKeeperConfig', N'publicKeyPublicExponent', N'65537')
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'GateKeeperConfig', NULL, N'GateKeeperConfig', N'publicKeyModulus', N'920856271573722952701160073301678010831492834509752293825201241934515645203960197408859444682157413045115614444685891704811120013730631406320685031142451273779247726322111107434488241355999658372562198734488300776490645696060783934933324578538545944191150698697747235357741651972455929800316781698043781231909381144960224428152885736420931335004580431518618944602289993202529160116789428709552485791572819903339236326804361758152663673396188064097513771231971468744591689806872156544366461946840535860611333062326258152188893316210047514037951468669123713793840113822670350363023314978444402727694734400119076923622573227220797484470976021985324438594271334596036453285221781153483188552755681163101788083182462179690959299555677795933093445551206279770104842962358455866951064930908230644497000686311923311894819297799811821432882677437248365461202600823785730243236132575637545433934149489197376491668701124362602645436783764928445712095119926537174196479460373202078923746428916987778103938410767928628636503009933512382514865000267025463181855667590826050509084661123944943714141126391425658388508597741389998509677995283786079893300362982452103005894382775843125868367647914242236398203482076771861014875555405838688969426776233')
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'ClientManager', NULL, N'ClientManager', N'useSslTrustedPort', N'false')

-- The country whose numbers mobile presence writes in international form (041
-- MobilePresenceProvider): the seeded numbers are Danish (+45...).
INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
VALUES (N'Mobile', NULL, N'Mobile', N'countryCode', N'+45')
