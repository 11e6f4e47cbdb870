// Binds the SID-lookup stand-in (stubs/Directory/SidLookup.cs) for the project that compiles this
// file: its SecurityIdentifier translates the directory's accounts as well as the well-known ones.
global using SecurityIdentifier = CymeTec.Stubs.AccountSid;
