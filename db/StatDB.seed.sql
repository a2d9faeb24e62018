-- Seed data for StatDB: its version.
INSERT INTO database_info (application, major, minor, build, revision) VALUES ('StatDB', 1, 0, 0, 0)
