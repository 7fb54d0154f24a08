// The CBM file structures this part's interfaces pass (parameter, monitor, program tables) are 163's
// (Calvetix.LCDriver.CbmNet); they are named here once so the part's files find them.
global using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
global using LMON = Calvetix.LCDriver.CbmNet.LMON;
global using LPAR = Calvetix.LCDriver.CbmNet.LPAR;
global using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
