// WCGMainAIRef is the battle AI definition MainAIRef under its WCG name (one class, two names).
global using WCGMainAIRef = MainAIRef;
