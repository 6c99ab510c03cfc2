// WCGGModelResCore (the hero exhibition's name) is the model loader SLGModelResCore (one class, two names).
global using WCGGModelResCore = SLGGame.SLGModelResCore;
