/*
 * Builds and animates an event details view. NB creates a container, loads two sprites and adds
 * the event's sticker, a panel, a type label, the title, the model's detail elements and a tap
 * mask, then places the container off screen. MB plays the show motion and LB the hide motion,
 * each passing its callback into one of its calls. Tapping the mask runs the onClose action given
 * to the constructor. NB must run before MB, LB or Dispose, because they use the container, mask
 * and sprites it creates.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class HJB
    :
        IDisposable
    {



        /// <summary>
        /// Read in NB for the event id (WB), title text and size (SB, TB) and detail elements (PB),
        /// and in MB for QB.
        /// </summary>
        private readonly QOC
            model;

        /// <summary>
        /// Only stored here and passed on to HB from NB.
        /// </summary>
        private readonly QD
            parent;

        /// <summary>
        /// Invoked directly by OnMaskTapped, so it must not be null.
        /// </summary>
        private readonly Action
            onClose;

        /// <summary>
        /// Null until NB runs; every element NB builds is attached to it.
        /// </summary>
        private KI
            container;

        /// <summary>
        /// Its VB material is handed to the model's detail elements in NB, and the sprite is
        /// released in Dispose.
        /// </summary>
        private SM
            elementsSprite;

        /// <summary>
        /// Created in NB with OnMaskTapped as its handler; both LB and MB use it.
        /// </summary>
        private PCD
            mask;

        /// <summary>
        /// Passed to HB as the material source for the sticker, and released in Dispose.
        /// </summary>
        private SM
            stickerSprite;



        /// <summary>
        /// Only stores its arguments; no scene object exists until NB is called.
        /// </summary>
        public HJB(
            QOC model,
            QD parent,
            Action onClose
        )
        {
            this.model = model;
            this.parent = parent;
            this.onClose = onClose;
        }





        /// <summary>
        /// Creates a Picture object, gives it the container, then keeps only the child named for
        /// this event and lock state. Every other descendant is deactivated. The matching child
        /// gets a layer, position, rotation, scale and the sprite's VB material.
        /// </summary>
        public static void HB(
            QD container,
            Int32 eventId,
            PD parent,
            SM sprite,
            Boolean locked
        )
        {

            QD picture
            = XQ
            .SO
            .OO
            .NO
            .BB
            .BB(
                default(Nullable<Vector3>),
                default(Nullable<Quaternion>),
                default(Nullable<Single>),
                null,
                "Picture",
                null,
                default(Nullable<Vector3>),
                false
            );

            picture.UL
            = container;

            // The two slots share z = 5 and differ a little in x and more in y. Each event id
            // below selects one of them.
            Vector3
                positionA
                =
                new Vector3(
                    (Single) VG.BB(
                        VG.BB(
                            112f
                        )
                    ),
                    (Single) WG.BB(
                        WG.BB(
                            230f
                        )
                    ),
                    5f
                );

            Vector3
                positionB
                =
                new Vector3(
                    (Single) VG.BB(
                        VG.BB(
                            110f
                        )
                    ),
                    (Single) WG.BB(
                        WG.BB(
                            332f
                        )
                    ),
                    5f
                );

            // Every case that breaks assigns both variables, and default returns, so neither is
            // read unassigned later.
            String stickerName;

            Vector3 position;



            // Ids are the unlock levels from FJB's table. For example, id 16 gives Upper_skittles
            // at positionB, and id 13 gives Lower_halfTable at positionA.
            switch (eventId)
            {

                //--------------------------------------------------
                // LOWER
                //--------------------------------------------------

                case 0:



                    stickerName = "Lower" + "_accuracyZones";

                    position = positionA;
                    break;



                case 2:



                    stickerName = "Lower" + "_skittles";

                    position = positionB;
                    break;



                case 4:



                    stickerName = "Lower" + "_mostReturns";

                    position = positionA;
                    break;



                case 7:



                    stickerName = "Lower" + "_littleHouse";

                    position = positionB;
                    break;



                case 11:



                    stickerName = "Lower" + "_squares";

                    position = positionB;
                    break;



                case 13:



                    stickerName = "Lower" + "_halfTable";

                    position = positionA;
                    break;



                //--------------------------------------------------
                // UPPER
                //--------------------------------------------------

                case 9:



                    stickerName = "Upper" + "_mostReturns";

                    position = positionA;
                    break;



                case 16:



                    stickerName = "Upper" + "_skittles";

                    position = positionB;
                    break;



                case 18:



                    stickerName = "Upper" + "_accuracyZones";

                    position = positionA;
                    break;



                case 20:



                    stickerName = "Upper" + "_squares";

                    position = positionB;
                    break;



                case 22:



                    stickerName = "Upper" + "_halfTable";

                    position = positionA;
                    break;



                case 25:



                    stickerName = "Upper" + "_littleHouse";

                    position = positionB;
                    break;



                // An id not in the table, such as 1, returns here. At that point the Picture is
                // already created and assigned to the container, and none of its children have
                // been hidden.
                default:
                    return;
            }



            // Locked id 2 gives lockLower_skittles and unlocked id 2 gives stickerLower_skittles.
            // This is the same form as the last segment of FJB's GB and HB paths.
            stickerName
            =
                (locked == true
                    ? "lock"
                    : "sticker")
                    + stickerName;



            // GetComponentsInChildren with no argument also returns the root's own Transform but
            // skips inactive objects. That is why the callback checks for the root first.
            BK.AB(
                picture
                    .LL
                    .GetComponentsInChildren<Transform>(),
                (transform) => {

                    if (transform.gameObject == picture.LL)
                    {
                        return;
                    }

                    // Only an exact name match survives. A match nested under a non-matching
                    // object is hidden along with that parent, and if no child matches, every
                    // child is hidden.
                    if (transform.gameObject.name != stickerName)
                    {
                        transform.gameObject.active = false;
                        return;
                    }

                    transform.gameObject.layer = WJ.EB(BM.FB);

                    // The position is local, so it is relative to the object's parent inside the
                    // Picture, not the container.
                    transform.localPosition = position;

                    transform.rotation = LK.KB(
                        new Vector3(
                            0f,
                            90f,
                            180f
                        )
                    );

                    transform.localScale = new Vector3(
                        0f,
                        (Single) VG.BB(
                            VG.BB(
                                300f
                            )
                        ),
                        (Single) WG.BB(
                            WG.BB(
                                300f
                            )
                        )
                    );

                    // Both the lock and the sticker variants take their material from the one
                    // sprite passed in. NB always passes stickerSprite with locked set to false.
                    transform.gameObject.renderer.material = sprite.VB;
                }
            );
        }





        /// <summary>
        /// Renders the title text into a texture through a temporary XSC object, puts it on a new
        /// material with two tint colours, and passes both to YL.LR named EventTitle under the
        /// container.
        /// </summary>
        private static void CreateTitle(
            QD container,
            String title,
            Single size
        )
        {

            Material
                material
                =
                new Material(
                    XQ
                        .BP
                        .AP
                        .IB
                );



            // The texture from text.GB is stored on the material inside the block, before the
            // using statement disposes text.
            using (
                XSC
                    text
                    =
                    new XSC(
                        null,
                        null,
                        null
                    )
            )
            {

                text.FB(
                    UG.CB(
                        new UG(
                            0f,
                            0f
                        )
                    ),
                    title,
                    XQ
                        .AO
                        .TC,
                    new Nullable<Color>(
                        Color.white
                    ),
                    null,
                    TextAnchor.UpperLeft,
                    default(Nullable<Single>),
                    new Nullable<Single>(
                        size
                    )
                );

                material.mainTexture = text.GB();
            }



            // Both colours are set on the material after its texture, before it is passed to
            // YL.LR.
            material
                .SetColor(
                    "_Color",
                    XJ.FB(
                        17f,
                        210f,
                        243f,
                        255f
                    )
                );

            material
                .SetColor(
                    "_Color2",
                    XJ.FB(
                        3f,
                        119f,
                        202f,
                        255f
                    )
                );



            YL.LR(
                material,
                GD.AB(
                    material.mainTexture
                ),
                BM.FB,
                "EventTitle",
                new Nullable<QG>(
                    UG.CB(
                        new UG(
                            228f,
                            134f
                        )
                    )
                ),
                default(Nullable<QG>),
                null,
                false,
                4f,
                container
            );
        }





        /// <summary>
        /// Adds a fixed arcade label under the container; it does not depend on the model or the
        /// event.
        /// </summary>
        private static void CreateTypeTitle(
            QD container
        )
        {

            RND.LR(
                "EventTypeTitle",
                "arcade",
                XQ.AO.WN.XC,
                new Nullable<QG>(
                    UG.CB(
                        new UG(
                            218f,
                            -6f
                        )
                    )
                ),
                container,
                3f
            );
        }





        /// <summary>
        /// Builds a material from one shader, sets two textures and an _XVert value on it, and
        /// hands it to EZB.LR with the name Panel.
        /// </summary>
        private static void CreatePanel(
            QD container
        )
        {

            UnityEngine.Material
                material
                =
                new UnityEngine.Material(
                    XQ
                        .BP
                        .AP
                        .NB
                );

            material
                .SetTexture(
                    "_MainTex",
                    (Texture)
                        XQ
                            .WQ
                            .FP
                            .DP
                            .AB
                );

            material
                .SetTexture(
                    "_SubTex",
                    (Texture)
                        XQ
                            .WQ
                            .FP
                            .DP
                            .DB
                );

            material
                .SetFloat(
                    "_XVert",
                    (Single) VG.BB(
                        VG.BB(
                            212f
                        )
                    )
                );



            EZB.LR(
                UG.CB(
                    new UG(
                        0f,
                        74f
                    )
                ),
                24,
                10,
                material,
                "Panel",
                container
            );
        }





        /// <summary>
        /// The hide sequence starts the mask call and the container tween together. The callback a
        /// goes only to JI.QB, so it is tied to the tween rather than to the mask call.
        /// </summary>
        public void
            LB
        (
            Action a
        )
        {

            this.mask.ZO(
                0f,
                0.4f
            );

            JI.QB(
                this.container,
                default(Nullable<Single>),
                iTween.EaseType.easeInQuad,
                default(Nullable<Boolean>),
                default(Nullable<Vector2>),
                new Nullable<Single>(
                    0.4f
                ),
                new Nullable<Single>(
                    (Single) (-WNF.OB)
                ),
                default(Nullable<Single>),
                null,
                iTween.LoopType.none,
                a,
                null
            );

            ES
                .MB
                .FD()
                    .WB(
                        0f
                    );
        }





        /// <summary>
        /// The show sequence resets the container with MoveOffscreen before tweening, so repeated
        /// calls start from the same place. Here a goes to the mask's XO call instead of the tween.
        /// </summary>
        public void
            MB
        (
            Action a
        )
        {

            SLD.DB(
                this.model
                    .QB
            );

            // Without this reset, a second MB after LB would start from wherever the hide tween
            // left the container.
            this.MoveOffscreen();



            JI.QB(
                this.container,
                default(Nullable<Single>),
                iTween.EaseType.easeInOutQuad,
                default(Nullable<Boolean>),
                default(Nullable<Vector2>),
                new Nullable<Single>(
                    0.5f
                ),
                default(Nullable<Single>),
                new Nullable<Single>(
                    OG.BB(
                        OG.BB(
                            60f
                        )
                    )
                ),
                null,
                iTween.LoopType.none,
                null,
                null
            );

            this.mask.XO(
                0.5f,
                0.4f,
                a
            );

            ES
                .MB
                .GD()
                    .WB(
                        0f
                    );
        }





        /// <summary>
        /// Releases the two sprites, then the container and mask that NB created. It neither calls
        /// onClose nor touches parent.
        /// </summary>
        public void
            Dispose()
        {

            PM
                .AB<SM>(
                    this.stickerSprite
                );

            PM
                .AB<SM>(
                    this.elementsSprite
                );



            UJ.AB(
                this.container
            );

            UJ.AB(
                this.mask
            );
        }





        /// <summary>
        /// The container is created first because every later step attaches to it. Both sprites are
        /// loaded before HB and the detail elements read them. MoveOffscreen runs last, so the
        /// finished view starts off screen until MB is called.
        /// </summary>
        public void
            NB
        ()
        {

            this.container
            =
                new KI(
                    "EventDetails"
                );

            this.container
                .VM = 1f;



            this.elementsSprite
            =
                new TM(
                    XQ
                        .BP
                        .BB,
                    XQ
                        .WQ
                        .FP
                        .CD,
                    null
                )
                    .RB();



            this.stickerSprite
            =
                new TM(
                    XQ
                        .BP
                        .AB,
                    XQ
                        .WQ
                        .FQ
                        .DQ
                        .SB,
                    null
                )
                .RB();



            // STICKER

            HB(
                this.container,
                this.model.WB,
                this.parent,
                this.stickerSprite,
                false
            );



            // TYPES

            CreatePanel(this.container);

            // The panel is added before this label and the title, so those elements are created
            // after it under the same container.
            CreateTypeTitle(this.container);



            // TITLE

            CreateTitle(
                this.container,
                this.model.SB,
                this.model.TB
            );



            // DETAILS

            this.model
                .PB
                    .BB(
                        this.container,
                        this.elementsSprite
                            .VB
                    );



            // MASK

            this.mask
            =
                PCD.MU(
                    this.OnMaskTapped,
                    new Nullable<Single>(
                        OG.BB(
                            OG.BB(
                                84f
                            )
                        )
                    ),
                    null,
                    0f
                );



            // OFFSCREEN

            this.MoveOffscreen();
        }


        /// <summary>
        /// Sets the container's EM and FM from fixed values, with FM negated. NB calls it last and
        /// MB calls it first, so the show tween always begins from this spot.
        /// </summary>
        private void
            MoveOffscreen
        ()
        {
            // OFFSCREEN
            this.container
                .EM
                    = (Single) NG.BB(
                            NG.BB(
                                54f
                            )
                        );

            this.container
                .FM
                    = -(Single) OG.BB(
                            OG.BB(
                                600f
                            )
                        );
        }





        /// <summary>
        /// Handler given to PCD.MU in NB. It calls onClose directly and does not run LB itself.
        /// </summary>
        private void
            OnMaskTapped
        ()
        {

            ES
                .MB
                    .ID()
                    .WB(
                        0f
                    );

            ((Action) this.onClose)();
        }
    }
}
