internal delegate void ResetHandler();
