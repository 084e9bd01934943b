/*
 * Sets up a scripted match once setup is done. PostInitSetup forces player 2's population costs
 * for a list of unit types, passes team 1 to AddDPSHandlers, builds quest popups for destroyed
 * villages, fills the route lists with spawn entries and AI function names, and schedules a long
 * timeline of waves through MultiBaseAttack. MultiBaseAttack turns one wave into one trigger per
 * route in the chosen list. Each trigger spawns for player 2 after the given delay and is gated on
 * player 4's market count. The route lists are shared fields, so they must be filled before any
 * MultiBaseAttack call, because each call walks the list as it stands at that moment.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    //==============
    private void PostInitSetup(Class cSpawnerClass, ExternalObjectSet objSet)
    {
        // Unit types whose population cost is forced for player 2, the same player number that
        // MultiBaseAttack passes to UtilsAA_SpawnAIAttack for every wave.
        List<string> spawnedUnits = new List<string>();
        spawnedUnits.Add("Gr_Inf_Spearman");
        spawnedUnits.Add("Gr_Inf_Hypaspist");
        spawnedUnits.Add("Gr_Inf_Hoplite");
        spawnedUnits.Add("Gr_Arc_Toxotai");
        spawnedUnits.Add("Gr_Arc_Peltast");
        spawnedUnits.Add("Gr_Cav_Sarissophoroi");
        spawnedUnits.Add("Gr_Cav_Podromos");
        spawnedUnits.Add("Gr_Cav_Hippikon");
        spawnedUnits.Add("Gr_Shp_Trireme");
        spawnedUnits.Add("Gr_Shp_Trireme");
        spawnedUnits.Add("Gr_Shp_CatTrireme");
        spawnedUnits.Add("Gr_Sie_BatteringRam");
        spawnedUnits.Add("Gr_Sie_Ballista");
        spawnedUnits.Add("Gr_Sie_Palintonon");
        spawnedUnits.Add("Gr_Inf_Phalanx_R");
        spawnedUnits.Add("Gr_Inf_Pezhetairoi_R");
        spawnedUnits.Add("Gr_Inf_Somatophylaz_R");
        spawnedUnits.Add("Gr_Cav_Hetairoi_R");
        spawnedUnits.Add("Gr_Sie_Helepolis_R");
        // Player 2 here and the 2 in MultiBaseAttack have to change together if both are meant to
        // cover the same spawned units.
        UtilsCT_ForcePlayerPopCosts(2, spawnedUnits);

        // The argument is a team, not a player: AddDPSHandlers walks the players and applies its
        // settings to each one whose team equals 1.
        AddDPSHandlers(1);
        // 1500 comes after the last wave delay scheduled below (1445), so this value sits past the
        // whole attack timeline.
        UtilsAH_SetAttackComplete(1500);
        //==============
        for (int i = 1; i <= 7; ++i)
        {
            // One trigger for each count from 1 to 7; the name carries i so that the seven
            // triggers stay distinct.
            SwitchToTrigger(CreateTrigger("DISPLAY_TEXT_V" + i, true, true, false, 4, false, false));
            // The check is equality, not >=, so each trigger matches one exact value of
            // VILLAGES_DESTROYED. For example, at 3 only DISPLAY_TEXT_V3 meets its condition, and
            // any value above 7 matches none.
            TriggerCondition_QuestVarCheck("VILLAGES_DESTROYED", "==", i);
            // All seven triggers share the same text id and the same timing numbers, so the popup
            // looks the same for every village count.
            TriggerEffect_PopupText("QuestObjectiveComplete", "{65874}",   0.5f, 0.25f);
        }



        // Each BaseDataSet pairs a spawn string with an AI function name, and the list it joins
        // decides which waves use it. In this block m_BaseList01 gains routes 01, 04, 06 and 08,
        // and m_BaseList02 gains 02, 03, 05 and 07, four each. So one MultiBaseAttack call on
        // either list creates four spawn triggers.
        BaseDataSet baseRoute01 = new BaseDataSet("543,0,573", "AIAttack_Route01");
        m_BaseList01.Add(baseRoute01);
        BaseDataSet baseRoute02 = new BaseDataSet("578,0,309", "AIAttack_Route02");
        m_BaseList02.Add(baseRoute02);
        BaseDataSet baseRoute03 = new BaseDataSet("569,0,41", "AIAttack_Route03");
        m_BaseList02.Add(baseRoute03);
        // Uses the same spawn string as route 03 but a different AI function, and goes into the
        // direct-attack list. The ram wave at 845 uses this entry, while ordinary m_BaseList02
        // waves keep route 03.
        BaseDataSet baseRoute03Direct = new BaseDataSet("569,0,41", "AIAttack_Route03Direct");
        m_BaseListDirectAttack.Add(baseRoute03Direct);
        BaseDataSet baseRoute04 = new BaseDataSet("407,0,16", "AIAttack_Route04");
        m_BaseList01.Add(baseRoute04);
        BaseDataSet baseRoute05 = new BaseDataSet("146,0,17", "AIAttack_Route05");
        m_BaseList02.Add(baseRoute05);
        BaseDataSet baseRoute06 = new BaseDataSet("113,0,21", "AIAttack_Route06");
        m_BaseList01.Add(baseRoute06);
        BaseDataSet baseRoute07 = new BaseDataSet("22,0,452", "AIAttack_Route07");
        m_BaseList02.Add(baseRoute07);
        // Like 03Direct, route 07 gets a second entry with the same spawn string for the
        // direct-attack list, which gives that list two routes here.
        BaseDataSet baseRoute07Direct = new BaseDataSet("22,0,452", "AIAttack_Route07Direct");
        m_BaseListDirectAttack.Add(baseRoute07Direct);
        BaseDataSet baseRoute08 = new BaseDataSet("28,0,565", "AIAttack_Route08");
        m_BaseList01.Add(baseRoute08);
        // The naval list gets one route here, so each naval call spawns its set once.
        BaseDataSet baseRouteNaval = new BaseDataSet("440,0,576", "AIAttack_RouteNaval");
        m_BaseListNaval.Add(baseRouteNaval);
        // The two seeker lists get one route each. They are used only by the wave pairs at the end
        // of the method, and every one of those requires seven markets.
        BaseDataSet baseRouteSeekerWest = new BaseDataSet("22,0,468", "AIAttack_SeekerWest");
        m_BaseListWestSeeker.Add(baseRouteSeekerWest);
        BaseDataSet baseRouteSeekerEast = new BaseDataSet("556,0,24", "AIAttack_SeekerEast");
        m_BaseListEastSeeker.Add(baseRouteSeekerEast);

        
        // A separate trigger set to run immediately, so the hitpoint change waits on no condition
        // or delay.
        SwitchToTrigger(CreateTrigger("Buff Power Units"));    
        SetTriggerRunImmediately(true);
        // Only player 2's Gr_Cav_Hetairoi_E is changed, the type that the ChallengeFinal and
        // ChallengeSeekQst2 waves spawn; the Gr_Cav_Hetairoi_R used in discordAttack32 is left as
        // it is.
        TriggerEffect_ModifyProtounit(2, "Gr_Cav_Hetairoi_E", ModifyProtoUnitFields.Hitpoints, 800);
        //===============================================
        //--                 Attacks                   --
        //===============================================
        List<UnitDataSet> sAttackSpezi  = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 1)      };
        // Each list is one wave's make-up: a UnitDataSet pairs a unit type with a count, and a
        // list may mix types. For example, discordAttack14 below sends 2 Gr_Inf_Spearman, 2
        // Gr_Inf_Hoplite and 2 Gr_Inf_Hypaspist, six units per route.
        List<UnitDataSet> sAttackSpezi2 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Peltast", 1)       };
        List<UnitDataSet> sAttackSpezi3 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Podromos", 1)       };
        List<UnitDataSet> sAttackSpezi4 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 3)      };
        List<UnitDataSet> discordAttack = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hoplite", 2)       };
        List<UnitDataSet> discordAttack2 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Peltast", 2)      };
        // discordAttack3 and discordAttack10 have the same make-up but are separate list objects,
        // so editing one leaves the other as it is.
        List<UnitDataSet> discordAttack3 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Podromos", 3)      };
        List<UnitDataSet> discordAttack4 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 2), 
                                                                 new UnitDataSet("Gr_Arc_Peltast", 1)        };
        List<UnitDataSet> discordAttack5 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 6)      };
        List<UnitDataSet> discordAttack6 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hoplite", 5)       };
        List<UnitDataSet> discordAttack7 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 2), 
                                                                new UnitDataSet("Gr_Inf_Hoplite", 2)   };
        List<UnitDataSet> discordAttack8 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Peltast", 4)      };
        List<UnitDataSet> discordAttack9 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Toxotai", 2)      };
        List<UnitDataSet> discordAttack10 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Podromos", 3)     };
        List<UnitDataSet> discordAttack11 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 4), 
                                                                new UnitDataSet("Gr_Arc_Peltast", 2)   };
        List<UnitDataSet> discordAttack12 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hoplite", 3), 
                                                                 new UnitDataSet("Gr_Arc_Peltast", 2)  };
        List<UnitDataSet> discordAttack13 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 4), 
                                                                 new UnitDataSet("Gr_Inf_Hoplite", 4) };
        List<UnitDataSet> discordAttack14 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 2), 
                                                                 new UnitDataSet("Gr_Inf_Hoplite", 2), 
                                                                 new UnitDataSet("Gr_Inf_Hypaspist", 2)   };
        List<UnitDataSet> discordAttack15 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hypaspist", 4)   };
        List<UnitDataSet> discordAttack16 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Peltast", 8)     };
        List<UnitDataSet> discordAttack17 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Toxotai", 5)     };
        List<UnitDataSet> discordAttack18 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Peltast", 4), 
                                                                 new UnitDataSet("Gr_Arc_Toxotai", 3)   };
        List<UnitDataSet> discordAttack19 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Podromos", 5)     };
        List<UnitDataSet> discordAttack20 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Sarissophoroi", 4) };
        List<UnitDataSet> discordAttack21 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Hippikon", 2)     };
        List<UnitDataSet> discordAttack22 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Spearman", 4), 
                                                                 new UnitDataSet("Gr_Arc_Peltast", 3)   };
        List<UnitDataSet> discordAttack23 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hoplite", 3), 
                                                                new UnitDataSet("Gr_Arc_Toxotai", 2)    };
        List<UnitDataSet> discordAttack24 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hypaspist", 2), 
                                                                 new UnitDataSet("Gr_Arc_Peltast", 5)   };
        List<UnitDataSet> discordAttack25 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hoplite", 8)     };
        List<UnitDataSet> discordAttack26 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hypaspist", 7)   };
        List<UnitDataSet> discordAttack27 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Phalanx_R", 5)   };
        List<UnitDataSet> discordAttack28 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hoplite", 4), 
                                                                 new UnitDataSet("Gr_Inf_Hypaspist", 4) };
        List<UnitDataSet> discordAttack29 = new List<UnitDataSet> { new UnitDataSet("Gr_Arc_Peltast", 8)     };
        List<UnitDataSet> discordAttack30 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Podromos", 12)    };
        List<UnitDataSet> discordAttack31 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Sarissophoroi", 11) };
        List<UnitDataSet> discordAttack32 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Sarissophoroi", 5) ,
                                                                 new UnitDataSet("Gr_Cav_Hetairoi_R", 5)      };
        List<UnitDataSet> discordAttack33 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Hypaspist", 3), 
                                                                 new UnitDataSet("Gr_Arc_Peltast", 4), 
                                                                 new UnitDataSet("Gr_Arc_Toxotai", 2)   };
        List<UnitDataSet> discordAttack34 = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Pezhetairoi_R", 4),
                                                                 new UnitDataSet("Gr_Cav_Hippikon", 3)  };
        // Ship and siege sets. The route list they are sent with picks the route: siegeAssault1
        // goes by the naval list, and siegeAssault4 by the direct-attack list or by both main
        // lists.
        List<UnitDataSet> siegeAssault1   = new List<UnitDataSet> { new UnitDataSet("Gr_Shp_Trireme", 1)       };
        List<UnitDataSet> siegeAssault2   = new List<UnitDataSet> { new UnitDataSet("Gr_Shp_Trireme", 3)       };
        List<UnitDataSet> siegeAssault3   = new List<UnitDataSet> { new UnitDataSet("Gr_Shp_CatTrireme", 1)    };
        List<UnitDataSet> siegeAssault4   = new List<UnitDataSet> { new UnitDataSet("Gr_Sie_BatteringRam", 1)  };
        List<UnitDataSet> siegeAssault5   = new List<UnitDataSet> { new UnitDataSet("Gr_Sie_Ballista", 1)      };
        List<UnitDataSet> siegeAssault6   = new List<UnitDataSet> { new UnitDataSet("Gr_Sie_Helepolis_R", 1)   };
        // Challenge1 is used at delays 1095 and 1225. ChallengeFinal and ChallengeSeekQst2 are
        // used only on the seeker lists.
        List<UnitDataSet> Challenge1      = new List<UnitDataSet> { new UnitDataSet("Gr_Inf_Somatophylaz_R", 3) };
        List<UnitDataSet> ChallengeFinal  = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Hetairoi_E", 4)    };
        List<UnitDataSet> ChallengeSeekQst2 = new List<UnitDataSet> { new UnitDataSet("Gr_Cav_Hetairoi_E", 7)  };

        // The arguments are delay, unit set, route list and the minimum number of player 4
        // markets. A minimum of 0 is met by any count. The early waves alternate between the two
        // main lists with one Gr_Inf_Spearman per route.
        MultiBaseAttack(  0f, sAttackSpezi,  m_BaseList01, 0);
        MultiBaseAttack( 18f, sAttackSpezi,  m_BaseList02, 0);
        MultiBaseAttack( 35f, sAttackSpezi,  m_BaseList01, 0);
        MultiBaseAttack( 45f, sAttackSpezi,  m_BaseList02, 0);
        MultiBaseAttack( 80f, sAttackSpezi2, m_BaseList01, 0);
        MultiBaseAttack( 95f, sAttackSpezi,  m_BaseList02, 0);
        MultiBaseAttack(140f, sAttackSpezi2, m_BaseList01, 0);
        MultiBaseAttack(155f, sAttackSpezi,  m_BaseList02, 0);
        MultiBaseAttack(215f, sAttackSpezi,  m_BaseList01, 0);
        MultiBaseAttack(245f, sAttackSpezi3, m_BaseList01, 0);
        MultiBaseAttack(245f, sAttackSpezi3, m_BaseList02, 0);
        MultiBaseAttack(275f, sAttackSpezi,  m_BaseList02, 0);
        MultiBaseAttack(335f, sAttackSpezi,  m_BaseList01, 0);
        MultiBaseAttack(395f, sAttackSpezi,  m_BaseList02, 0);
        MultiBaseAttack(395f, sAttackSpezi2, m_BaseList01, 0);
        MultiBaseAttack(425f, sAttackSpezi4, m_BaseList02, 0);
        MultiBaseAttack(460f, sAttackSpezi,  m_BaseList01, 0);
        // discordAttack sends 2 Gr_Inf_Hoplite per route, and from here the waves grow past single
        // units.
        MultiBaseAttack(500f, discordAttack, m_BaseList01, 0);
        MultiBaseAttack(500f, sAttackSpezi3, m_BaseList02, 0);
        MultiBaseAttack(540f, sAttackSpezi4, m_BaseList01, 0);
        MultiBaseAttack(540f, discordAttack2, m_BaseList02, 0);
        // The naval list has a single route, so this is one Gr_Shp_Trireme.
        MultiBaseAttack(545f, siegeAssault1, m_BaseListNaval, 0); // naval transport
        MultiBaseAttack(600f, sAttackSpezi4, m_BaseList01, 0);
        MultiBaseAttack(600f, sAttackSpezi3, m_BaseList02, 0);
        MultiBaseAttack(640f, sAttackSpezi4, m_BaseList01, 0);
        MultiBaseAttack(640f, discordAttack2, m_BaseList02, 0);
        MultiBaseAttack(680f, discordAttack2, m_BaseList01, 0);
        MultiBaseAttack(680f, sAttackSpezi4, m_BaseList02, 0);

        // discordAttack4 mixes 2 Gr_Inf_Spearman and 1 Gr_Arc_Peltast per route.
        MultiBaseAttack(720f, discordAttack4, m_BaseList01, 0);
        MultiBaseAttack(720f, discordAttack3, m_BaseList02, 0);
        MultiBaseAttack(760f, discordAttack3, m_BaseList01, 0);
        // Same set and delay as the line above, but on m_BaseList02 with a minimum of 4. These
        // four spawns go ahead only while player 4 has at least four markets.
        MultiBaseAttack(760f, discordAttack3, m_BaseList02, 4);
        MultiBaseAttack(780f, discordAttack4, m_BaseList01, 0);
        MultiBaseAttack(780f, discordAttack, m_BaseList02, 0);
        // m_BaseListDirectAttack got routes 03Direct and 07Direct above, so this call spawns two
        // rams.
        MultiBaseAttack(845f, siegeAssault4, m_BaseListDirectAttack, 0);  // battering ram assault directly against base
        MultiBaseAttack(850f, discordAttack5, m_BaseList01, 0);
        MultiBaseAttack(850f, discordAttack4, m_BaseList02, 4);
        MultiBaseAttack(855f, siegeAssault1, m_BaseListNaval, 0); // second naval transport

        MultiBaseAttack(890f, discordAttack, m_BaseList01, 0);
        // Calls at the same delay stack. At 890, m_BaseList01 gets discordAttack twice: four
        // triggers with no requirement and four that need three markets. With three or more
        // markets, each route sends 2 + 2 = 4 Gr_Inf_Hoplite.
        MultiBaseAttack(890f, discordAttack, m_BaseList01, 3);
        MultiBaseAttack(890f, discordAttack12, m_BaseList02, 0);
        MultiBaseAttack(930f, sAttackSpezi,  m_BaseList01, 0);
        MultiBaseAttack(930f, sAttackSpezi,  m_BaseList02, 0);

        MultiBaseAttack(935f, discordAttack9, m_BaseList01, 0);
        MultiBaseAttack(935f, discordAttack9, m_BaseList02, 0);
        MultiBaseAttack(970f, discordAttack, m_BaseList01, 3);
        MultiBaseAttack(970f, discordAttack, m_BaseList02, 4);

        // r decides which main list gets its ram with no market requirement, while the other
        // list's ram needs seven markets. r is drawn once here, so the choice is fixed for all
        // triggers built by this method.
        int r = RandomMap.RandInt(1, 2);
        if (r == 1)
        {
            MultiBaseAttack(1020f, siegeAssault4, m_BaseList01, 0);
            MultiBaseAttack(1020f, siegeAssault4, m_BaseList02, 7);
        }
        else if (r == 2)
        {
            MultiBaseAttack(1020f, siegeAssault4, m_BaseList01, 7);
            MultiBaseAttack(1020f, siegeAssault4, m_BaseList02, 0);
        }
        // Three Gr_Shp_Trireme on the single naval route, at the same delay as the ram waves.
        MultiBaseAttack(1020f, siegeAssault2, m_BaseListNaval, 0);
        MultiBaseAttack(1020f, discordAttack10, m_BaseList01, 0);
        MultiBaseAttack(1020f, discordAttack9, m_BaseList02, 0);
        MultiBaseAttack(1070f, discordAttack10, m_BaseList01, 3);
        MultiBaseAttack(1070f, discordAttack21, m_BaseList02, 0);

        // discordAttack27 brings 5 Gr_Inf_Phalanx_R per route with no requirement.
        MultiBaseAttack(1095f, discordAttack27, m_BaseList01, 0);
        // Challenge1 on m_BaseList02 waits for four markets, while the m_BaseList01 wave at this
        // delay has no requirement.
        MultiBaseAttack(1095f, Challenge1, m_BaseList02, 4);

        MultiBaseAttack(1100f, discordAttack9, m_BaseList01, 0);
        MultiBaseAttack(1100f, discordAttack9, m_BaseList02, 0);
        // siegeAssault6 goes to m_BaseList01 only: one Gr_Sie_Helepolis_R per route, four in all.
        MultiBaseAttack(1140f, siegeAssault6, m_BaseList01, 0);
        MultiBaseAttack(1153f, discordAttack7, m_BaseList02, 3);

        MultiBaseAttack(1200f, discordAttack20, m_BaseList01, 0);
        MultiBaseAttack(1210f, discordAttack, m_BaseList01, 0);
        MultiBaseAttack(1210f, discordAttack, m_BaseList02, 0);
        // Challenge1 again, with no requirement on m_BaseList01 and a gate of three markets on
        // m_BaseList02.
        MultiBaseAttack(1225f, Challenge1, m_BaseList01, 0);
        MultiBaseAttack(1225f, Challenge1, m_BaseList02, 3);
        MultiBaseAttack(1240f, discordAttack9, m_BaseList01, 0);
        MultiBaseAttack(1240f, discordAttack9, m_BaseList02, 0);

        MultiBaseAttack(1270f, discordAttack9, m_BaseList01, 0);
        MultiBaseAttack(1270f, discordAttack9, m_BaseList02, 0);

        MultiBaseAttack(1300f, discordAttack23, m_BaseList01, 0);
        MultiBaseAttack(1300f, discordAttack23, m_BaseList02, 0);
        // Three single-trireme naval waves one delay step apart, gated at 0, 3 and 5 markets. The
        // number that spawn grows with player 4's markets; with four markets, the first two spawn
        // and the third does not.
        MultiBaseAttack(1315f, siegeAssault1, m_BaseListNaval, 0);
        MultiBaseAttack(1316f, siegeAssault1, m_BaseListNaval, 3);
        MultiBaseAttack(1317f, siegeAssault1, m_BaseListNaval, 5);
        MultiBaseAttack(1330f, discordAttack23, m_BaseList01, 0);
        MultiBaseAttack(1330f, discordAttack33, m_BaseList02, 0);
        MultiBaseAttack(1345f, discordAttack23, m_BaseList01, 4);
        MultiBaseAttack(1345f, discordAttack24, m_BaseList02, 6);

        MultiBaseAttack(1360f, discordAttack9, m_BaseList01, 0);
        MultiBaseAttack(1360f, discordAttack9, m_BaseList02, 0);
        MultiBaseAttack(1400f, discordAttack9, m_BaseList01, 0);
        MultiBaseAttack(1400f, discordAttack9, m_BaseList02, 0);

        // The ballista on m_BaseList01 has no requirement; the one on m_BaseList02 needs five
        // markets.
        MultiBaseAttack(1400f, siegeAssault5, m_BaseList01, 0); // ballista
        MultiBaseAttack(1400f, siegeAssault5, m_BaseList02, 5); // ballista

        MultiBaseAttack(1430f, discordAttack, m_BaseList01, 0);
        // With four markets, discordAttack6 adds 5 Gr_Inf_Hoplite per route on top of the 2 that
        // discordAttack sends at the same delay.
        MultiBaseAttack(1430f, discordAttack6, m_BaseList01, 4);
        MultiBaseAttack(1430f, discordAttack18, m_BaseList02, 0);

        MultiBaseAttack(1430f, siegeAssault1, m_BaseListNaval, 3);
        // A single Gr_Shp_CatTrireme on the naval route, just after the gated trireme at 1430.
        MultiBaseAttack(1440f, siegeAssault3, m_BaseListNaval, 0);
        MultiBaseAttack(1445f, discordAttack21, m_BaseList02, 0);

        //---- support for lowlands
        MultiBaseAttack(720f, discordAttack17, m_BaseListWestSeeker, 7);
        // Seeker waves come in west/east pairs at the same delay, and all are gated on seven
        // markets. Their place in the code is not chronological: the delays, 720 to 1440, fall
        // inside the main timeline above.
        MultiBaseAttack(720f, discordAttack17, m_BaseListEastSeeker, 7);
        MultiBaseAttack(840f, ChallengeFinal, m_BaseListWestSeeker, 7);
        MultiBaseAttack(840f, ChallengeFinal, m_BaseListEastSeeker, 7);
        MultiBaseAttack(990f, ChallengeFinal, m_BaseListWestSeeker, 7);
        MultiBaseAttack(990f, ChallengeFinal, m_BaseListEastSeeker, 7);
        MultiBaseAttack(1140f, ChallengeFinal, m_BaseListWestSeeker, 7);
        MultiBaseAttack(1140f, ChallengeFinal, m_BaseListEastSeeker, 7);
        // The later pairs switch to ChallengeSeekQst2, 7 Gr_Cav_Hetairoi_E per route instead of
        // the 4 in ChallengeFinal.
        MultiBaseAttack(1290f, ChallengeSeekQst2, m_BaseListWestSeeker, 7);
        MultiBaseAttack(1290f, ChallengeSeekQst2, m_BaseListEastSeeker, 7);
        MultiBaseAttack(1440f, ChallengeSeekQst2, m_BaseListWestSeeker, 7);
        MultiBaseAttack(1440f, ChallengeSeekQst2, m_BaseListEastSeeker, 7);
    }
    // ========================
    void AddDPSHandlers(int nTEAM)
    {
        // Every call below passes this list with the true flag and the pierce list with false, so
        // a type must sit in the list whose flag it is meant to get.
        List<string> physicalclasses = new List<string>();
        physicalclasses.Add("Gr_Inf_Spearman");
        physicalclasses.Add("Gr_Inf_Hoplite");
        physicalclasses.Add("Gr_Inf_Hypaspist");
        physicalclasses.Add("Gr_Inf_Pezhetairoi_R");
        physicalclasses.Add("Gr_Inf_Phalanx_R");
        physicalclasses.Add("Gr_Inf_Somatophylaz_R");
        physicalclasses.Add("Gr_Cav_Podromos");
        physicalclasses.Add("Gr_Cav_Hippikon");
        physicalclasses.Add("Gr_Cav_Hetairoi_R");
        physicalclasses.Add("Gr_Sie_BatteringRam");
        physicalclasses.Add("Gr_Sie_Helepolis_R");
        
        List<string> pierceclasses = new List<string>();
        pierceclasses.Add("Gr_Cav_Sarissophoroi");
        pierceclasses.Add("Gr_Arc_Toxotai");
        pierceclasses.Add("Gr_Arc_Peltast");
        pierceclasses.Add("Gr_Arc_Gastrophes");
        pierceclasses.Add("Gr_Sie_Ballista");
        pierceclasses.Add("Gr_Sie_Palintonon");
        // k starts at 1 and stops below cNumberPlayers, so player 0 is never examined; every other
        // player on team nTEAM gets identical settings.
        for (int k = 1; k < cNumberPlayers; ++k)
        {
            // A team that no player has leaves this method doing nothing beyond building the two
            // lists.
            if (GetPlayerTeam(k) == nTEAM)
            {
                Info("SetEnemyDPSHandlers: player:[" + k + "] team: [" + nTEAM + "]");
                // The same value is passed as all four modifiers, for both lists.
                float dpsmod = -0.0f;

                UtilsCT_ModifyUnitDPS(k, physicalclasses, dpsmod, dpsmod, dpsmod, dpsmod, true);
                UtilsCT_ModifyUnitDPS(k, pierceclasses, dpsmod, dpsmod, dpsmod, dpsmod, false);

                // Each call takes an amount, a unit list, the player, a 1 or 3 argument, a
                // threshold and the list flag. In the 1 group the physical thresholds step from 50
                // to 200 by 10 (16 calls): 0.05 at 50 and 60, 0.1 at 70 to 90, then 0.2 from 100
                // up.
                UtilsCT_SetDPSPopCheckToggle(0.05f, physicalclasses, k, 1, 50, true);
                UtilsCT_SetDPSPopCheckToggle(0.05f, physicalclasses, k, 1, 60, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  physicalclasses, k, 1, 70, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  physicalclasses, k, 1, 80, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  physicalclasses, k, 1, 90, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 100, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 110, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 120, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 130, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 140, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 150, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 160, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 170, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 180, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 190, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 1, 200, true);

                // The pierce table starts lower, 30 to 200 by 10 (18 calls), and peaks mid-range:
                // 0.05 at 30 to 50, 0.1 at 60 and 70, 0.15 at 80, 0.25 at 90 and 100, 0.2 at 110
                // to 180, then 0.15 at 190 and 200.
                UtilsCT_SetDPSPopCheckToggle(0.05f, pierceclasses, k, 1, 30, false);
                UtilsCT_SetDPSPopCheckToggle(0.05f, pierceclasses, k, 1, 40, false);
                UtilsCT_SetDPSPopCheckToggle(0.05f, pierceclasses, k, 1, 50, false);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  pierceclasses, k, 1, 60, false);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  pierceclasses, k, 1, 70, false);
                UtilsCT_SetDPSPopCheckToggle(0.15f,  pierceclasses, k, 1, 80, false);
                UtilsCT_SetDPSPopCheckToggle(0.25f, pierceclasses, k, 1, 90, false);
                UtilsCT_SetDPSPopCheckToggle(0.25f, pierceclasses, k, 1, 100, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 110, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 120, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 130, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 140, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 150, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 160, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 170, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 1, 180, false);
                UtilsCT_SetDPSPopCheckToggle(0.15f, pierceclasses, k, 1, 190, false);
                UtilsCT_SetDPSPopCheckToggle(0.15f, pierceclasses, k, 1, 200, false);

                // The 3 group repeats the physical thresholds. It differs from the 1 group only by
                // giving 0.05 at 70 and 0.1 at 80 and 90, and reaches 0.2 from 100 up just the
                // same.
                UtilsCT_SetDPSPopCheckToggle(0.05f, physicalclasses, k, 3, 50, true);
                UtilsCT_SetDPSPopCheckToggle(0.05f, physicalclasses, k, 3, 60, true);
                UtilsCT_SetDPSPopCheckToggle(0.05f, physicalclasses, k, 3, 70, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  physicalclasses, k, 3, 80, true);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  physicalclasses, k, 3, 90, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 100, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 110, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 120, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 130, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 140, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 150, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 160, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 170, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 180, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 190, true);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  physicalclasses, k, 3, 200, true);

                // The pierce table for the 3 group matches the 1 group's value for value.
                UtilsCT_SetDPSPopCheckToggle(0.05f, pierceclasses, k, 3, 30, false);
                UtilsCT_SetDPSPopCheckToggle(0.05f, pierceclasses, k, 3, 40, false);
                UtilsCT_SetDPSPopCheckToggle(0.05f, pierceclasses, k, 3, 50, false);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  pierceclasses, k, 3, 60, false);
                UtilsCT_SetDPSPopCheckToggle(0.1f,  pierceclasses, k, 3, 70, false);
                UtilsCT_SetDPSPopCheckToggle(0.15f,  pierceclasses, k, 3, 80, false);
                UtilsCT_SetDPSPopCheckToggle(0.25f, pierceclasses, k, 3, 90, false);
                UtilsCT_SetDPSPopCheckToggle(0.25f, pierceclasses, k, 3, 100, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 110, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 120, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 130, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 140, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 150, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 160, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 170, false);
                UtilsCT_SetDPSPopCheckToggle(0.2f,  pierceclasses, k, 3, 180, false);
                UtilsCT_SetDPSPopCheckToggle(0.15f, pierceclasses, k, 3, 190, false);
                UtilsCT_SetDPSPopCheckToggle(0.15f, pierceclasses, k, 3, 200, false);
            }
        }
    }
    //// attack handlers for base sets
    void MultiBaseAttack(float delay, List<UnitDataSet> AttackData, List<BaseDataSet> curBaseList, int MinAliveMarkets)
    {        // run the attack on the route
        // Creates one trigger per entry in curBaseList, all sharing the same delay, unit set and
        // market minimum. An empty list schedules nothing, and a four-route list spawns the whole
        // AttackData at each route. The same AttackData list object is handed to every route.
        foreach (var curBase in curBaseList)
        {
            // 2 is the spawning player, the same player number PostInitSetup uses for the pop
            // costs and the hitpoint change. SwitchToTrigger makes the new trigger current, so the
            // condition on the next line is added after it.
            SwitchToTrigger(UtilsAA_SpawnAIAttack(delay, 2, AttackData, curBase.SpawnLoc, curBase.AIFunc));
            // Player 4's Pe_Bldg_Market count must be at least MinAliveMarkets. For example, a
            // minimum of 3 with two markets left holds back this route's spawn, while 0 is met by
            // any count.
            TriggerCondition_PlayerUnitCount(4, "Pe_Bldg_Market", ">=", MinAliveMarkets);
        }
    }
}
