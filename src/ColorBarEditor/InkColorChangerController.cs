/*
 * Connects a handheld measuring device to the ink chooser view: each reading is marshaled to the
 * view's creating thread, wrapped as a solid target color and handed to the presenter's
 * target-color handler as a selection. The constructor wires everything at once: it hooks the
 * view's close action, registers the handheld listeners and obtains the presenter from the
 * constructor object. Device errors appear as a titled message box, and closing the view
 * unregisters the reading listener.
 */
using System;

using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.UI;
using ATSIICore.Util;
using GenericGUI;

using ColorLibrary.UI;

using Handheld;

using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;

using ColorBarEditor;

namespace ColorBarEditor
{
    public class InkColorChangerController
    {
        private readonly IInkChooserView m_view;
        private readonly InkColorChangerModel m_model;
        private readonly ColorDataSourceFactory m_colorDataSourceFactory;
        private readonly InkColorChangerConstructor m_inkColorChangerConstructor;
        private InkColorChangerPresenter m_inkColorChangerPresenter;
        private readonly IHandheldEventHelper m_handheldEventHelper;
        private readonly ATS2IniFile m_ats2INIFile;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly ICurrentSystemCalSpaceType m_currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder m_currentMeasurementConditionHolder;
        private readonly IErrorShower m_shower;

        #region Constructor
        public InkColorChangerController(IInkChooserView view, InkColorChangerModel model,
            ColorDataSourceFactory factory, InkColorChangerConstructor inkColorChangerConstructor, 
            IHandheldEventHelper handheldEventHelper, ATS2IniFile ats2IniFile,
            InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, IErrorShower shower)
        {
            m_view = view;
            m_model = model;
            m_colorDataSourceFactory = factory;
            m_inkColorChangerConstructor = inkColorChangerConstructor;
            m_handheldEventHelper = handheldEventHelper;
            m_ats2INIFile = ats2IniFile;
            m_instrumentOptions = instrumentOptions;
            m_currentSystemCalSpaceType = currentSystemCalSpaceType;
            m_currentMeasurementConditionHolder = currentMeasurementConditionHolder;
            m_shower = shower;
            // Initialize runs inside the constructor, so the view and all collaborators must be
            // non-null and usable when the controller is built.
            Initialize();
        }

        void Initialize()
        {
            m_view.CloseAction += CloseButtonClickedHandler;
            // The view is given for two parameters of the helper, and the same handler methods are
            // later needed for removal.
            m_handheldEventHelper.ConfigureHandheldListener(HandheldEventHandler, HandheldErrorHandler, m_view, m_view, m_instrumentOptions,
                m_currentSystemCalSpaceType, m_currentMeasurementConditionHolder, m_ats2INIFile);
            // The presenter is kept so that each handheld reading can be passed to it.
            m_inkColorChangerPresenter = m_inkColorChangerConstructor.GetInkColorChangerPresenter(m_view, m_model,
                m_colorDataSourceFactory, m_ats2INIFile);
        }

        #endregion

        #region Event Handling

        void CloseButtonClickedHandler()
        {
            // Only the reading handler is named for removal; the error handler is not passed here.
            m_handheldEventHelper.RemoveHandheldListener(HandheldEventHandler);
        }
        bool HandheldEventHandler(EventHandheld e)
        {
            // The update is run on the thread that created the view, where its controls may be
            // touched.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_view, delegate
            {
                OnHandheldUpdate(e);
            });
            // Returns true regardless of what the update does.
            return true;
        }
        void HandheldErrorHandler(Exception handheldError)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(m_view, delegate
            {
                // Shows the exception's own message under a localized title.
                m_shower.PopupMessageBoxWithTitle(handheldError.Message, ResourceBundleColorBarEditor.GetResourceBundleColorBarEditor().GetString("HandheldMeasurementError"));
            });
        }

        void OnHandheldUpdate(EventHandheld e)
        {
            // A new group named HandheldLibrary is made for every reading, and the color is named
            // Handheld, built with the model's EIllumOBS and EDensityStatus at that moment.
            var handheldLibrary = new TemplateColorGroup { Name = "HandheldLibrary" };
            m_inkColorChangerPresenter.TargetColorSelectedEventHandler(TargetColorUtility.CreateSolidFromHandheldData("Handheld", handheldLibrary,
                e.Data, m_model.EIllumOBS, m_model.EDensityStatus));
        }

        #endregion
    }
}
