// The interop records (tagSTGMEDIUM, ...) are named without a namespace by the runtime code.
global using CG.Animation.APMPGInterop;
