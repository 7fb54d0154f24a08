/*
 * Four control modes numbered 0 to 3; a default value of 0 means Flow.
 */
namespace Calvetix.TalleDex.GC2Def{    // (2010.05.17)TCF制御追加
    public enum CARCtrlMode{
        Flow = 0,
        LinerVel = 1,
        Press = 2,
        ColmnFlow = 3
    }
}
