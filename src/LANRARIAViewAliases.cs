// The battle view's LANRARIA* names reach the WCG* classes (one class, two names).
global using LANRARIASfxMono = SLGGame.WCGSfxMono;
global using LANRARIAActorModel = SLGGame.WCGActorModel;
global using LANRARIAResCommon = WCGResCommon;
global using LANRARIACameraController = SLGGame.WCGCameraController;
