-- Seed data for StatDB: its version.
INSERT INTO database_info (application, version, major, minor, build, revision) VALUES ('StatDB', 1, 1, 0, 0, 0)
