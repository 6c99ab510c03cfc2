// The WCG name of the actor state enum: EWCGActorState reaches SLGGame.ESLGActorState.
global using EWCGActorState = SLGGame.ESLGActorState;
