// The interop records of 008 (tagSTGMEDIUM, ...) are named without a namespace by the runtime code.
global using CG.Animation.APMPGInterop;
