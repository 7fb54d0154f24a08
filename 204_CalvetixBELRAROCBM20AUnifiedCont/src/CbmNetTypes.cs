// The CBM file structures the link passes (parameter, monitor, program, parameter-info tables) are 163's
// (Calvetix.LCDriver.CbmNet), as in 188's ICbmConnection; they are named here once so the part's files find them.
global using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
global using LMON = Calvetix.LCDriver.CbmNet.LMON;
global using LPAR = Calvetix.LCDriver.CbmNet.LPAR;
global using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
global using LPIF = Calvetix.LCDriver.CbmNet.LPIF;
global using LFCT = Calvetix.LCDriver.CbmNet.LFCT;
