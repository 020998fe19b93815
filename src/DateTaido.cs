/*
 * Builds a per-student table for the current lesson: one row per student and three columns. Values
 * come from the lesson number in DateManger.JyugyouNow[1] and each student's type in
 * SeitoKihon[i,0].
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class DateTaido
{
    /// <summary>
    /// Static initializers read DateManger.SeitoMax once, when the class is first used. Later
    /// changes to it are not seen.
    /// </summary>
    private static int _seitoMax = DateManger.SeitoMax;
    private static int _taidoMax = 3;

    public static int[,] TaidoSet()
    {
            // Entries default to zero, so a lesson number outside 1–8 returns all zeros.
            int[,] taidoOnoff = new int[_seitoMax, _taidoMax];

            int _num = DateManger.JyugyouNow[1];

            for (int i = 0; i < _seitoMax;i++)
            {
                int _seaku = DateManger.SeitoKihon[i, 0];

                switch (_num)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:

                        // Types 1, 4, 5, 6 and 7 give 4 and 7. Type 2 gives 4 and 999999. Type 3
                        // swaps to 7 and 4. Type 8 gives 3 and 2. Any other type leaves columns 1
                        // and 2 at zero.
                        switch (_seaku)
                        {
                            case 1:
                                taidoOnoff[i, 1] = 4;
                                taidoOnoff[i, 2] = 7;
                                break;

                            case 2:
                                taidoOnoff[i, 1] = 4;
                                taidoOnoff[i, 2] = 999999;
                                break;

                            case 3:
                                taidoOnoff[i, 1] = 7;
                                taidoOnoff[i, 2] = 4;
                                break;

                            case 4:
                                taidoOnoff[i, 1] = 4;
                                taidoOnoff[i, 2] = 7;
                                break;

                            case 5:
                                taidoOnoff[i, 1] = 4;
                                taidoOnoff[i, 2] = 7;
                                break;

                            case 6:
                                taidoOnoff[i, 1] = 4;
                                taidoOnoff[i, 2] = 7;
                                break;

                            case 7:
                                taidoOnoff[i, 1] = 4;
                                taidoOnoff[i, 2] = 7;
                                break;

                            case 8:
                                taidoOnoff[i, 1] = 3;
                                taidoOnoff[i, 2] = 2;
                                break;
                        }

                        // Integer Random.Range excludes its upper bound, so column 0 is 0–19. It
                        // is set for every student, including unknown types.
                        taidoOnoff[i, 0] = Random.Range(0, 20);
                    break;

                    // Lesson 8 gives every student the same fixed row, whatever the type.
                    case 8:
                        taidoOnoff[i, 0] =0;
                        taidoOnoff[i, 1] = 999999;
                        taidoOnoff[i, 2] = 999999;
                        break;
                }
            }
        
        return taidoOnoff;
    }
}
