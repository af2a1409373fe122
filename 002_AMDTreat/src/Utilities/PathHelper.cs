using System;
using System.IO;

namespace AMDTreat.Utilities
{
    /// <summary>
    /// Helper class to manage paths in both development and ClickOnce deployment environments.
    /// </summary>
    public static class PathHelper
    {
        private static string _baseDirectory;
        private static bool? _isClickOnceDeployment;

        /// <summary>
        /// Gets a value indicating whether the application is deployed via ClickOnce.
        /// </summary>
        private static bool IsClickOnceDeployment
        {
            get
            {
                // The result is computed once and cached. Every later read returns the cached
                // value, even if the first attempt failed.
                if (!_isClickOnceDeployment.HasValue)
                {
                    try
                    {
                        // Simple detection method that avoids direct ApplicationDeployment reference
                        Type deploymentType = Type.GetType("System.Deployment.Application.ApplicationDeployment, System.Deployment, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                        
                        if (deploymentType != null)
                        {
                            // Use reflection to access the static 'CurrentDeployment' property
                            var currentDeploymentProperty = deploymentType.GetProperty("CurrentDeployment");
                            
                            if (currentDeploymentProperty != null)
                            {
                                var isNetworkDeployedProperty = deploymentType.GetProperty("IsNetworkDeployed");
                                
                                if (isNetworkDeployedProperty != null)
                                {
                                    // IsNetworkDeployed is static, so it is read with a null
                                    // target. CurrentDeployment is only checked for existence here
                                    // and is not read.
                                    bool isDeployed = (bool)isNetworkDeployedProperty.GetValue(null, null);
                                    _isClickOnceDeployment = isDeployed;
                                    return _isClickOnceDeployment.Value;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any error means we're not in a ClickOnce environment
                    }
                    
                    // Reached when the type or either property is missing or any step throws.
                    // Caching false means detection is never retried for the rest of the process.
                    _isClickOnceDeployment = false;
                }

                return _isClickOnceDeployment.Value;
            }
        }

        /// <summary>
        /// Gets the base directory for application data files.
        /// In ClickOnce deployments, this returns the writable data directory.
        /// In development, this returns the application's base directory.
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                // The base path is resolved once and then reused. Later changes in the deployment
                // state are not picked up.
                if (_baseDirectory == null)
                {
                    if (IsClickOnceDeployment)
                    {
                        try
                        {
                            // Use reflection to get the DataDirectory (in ClickOnce deployments, this is a writable location)
                            var deploymentType = Type.GetType("System.Deployment.Application.ApplicationDeployment, System.Deployment, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                            // CurrentDeployment is read only after IsClickOnceDeployment reported
                            // true. Reading it in a process that was not network deployed would
                            // throw.
                            var currentDeployment = deploymentType.GetProperty("CurrentDeployment").GetValue(null, null);
                            // DataDirectory replaces the program folder as the root for every
                            // Get*Path method. CurrentData, Data, Help, Views, Images and Styles
                            // are then all resolved under the deployment's data folder.
                            _baseDirectory = (string)currentDeployment.GetType().GetProperty("DataDirectory").GetValue(currentDeployment, null);
                        }
                        catch
                        {
                            // Fallback in case of reflection issues
                            _baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                        }
                    }
                    else
                    {
                        _baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    }
                }

                return _baseDirectory;
            }
        }
        
        /// <summary>
        /// Gets the path to the CurrentData directory.
        /// </summary>
        /// <param name="filename">Optional filename to append to the path.</param>
        /// <returns>The full path to the CurrentData directory or file.</returns>
        public static string GetCurrentDataPath(string filename)
        {
            // A null or empty filename returns the folder itself, because Path.Combine would throw
            // on null. If filename is an absolute path, Path.Combine returns filename unchanged
            // and BaseDirectory is ignored. For example, "C:\x.xlsx" stays "C:\x.xlsx".
            if (string.IsNullOrEmpty(filename))
                return Path.Combine(BaseDirectory, "CurrentData");
            else
                return Path.Combine(BaseDirectory, "CurrentData", filename);
        }

        /// <summary>
        /// Gets the path to the Data directory.
        /// </summary>
        /// <param name="filename">Optional filename to append to the path.</param>
        /// <returns>The full path to the Data directory or file.</returns>
        public static string GetDataPath(string filename)
        {
            // Same rules as GetCurrentDataPath: null or empty gives the folder, and a rooted
            // filename overrides the base.
            if (string.IsNullOrEmpty(filename))
                return Path.Combine(BaseDirectory, "Data");
            else
                return Path.Combine(BaseDirectory, "Data", filename);
        }

        /// <summary>
        /// Gets the path to the Help directory.
        /// </summary>
        /// <param name="filename">Optional filename to append to the path.</param>
        /// <returns>The full path to the Help directory or file.</returns>
        public static string GetHelpPath(string filename)
        {
            // Same null/empty and rooted-filename rules as the other path helpers.
            if (string.IsNullOrEmpty(filename))
                return Path.Combine(BaseDirectory, "Help");
            else
                return Path.Combine(BaseDirectory, "Help", filename);
        }
        
        /// <summary>
        /// Gets the path to the Views directory.
        /// </summary>
        /// <param name="filename">Optional filename to append to the path.</param>
        /// <returns>The full path to the Views directory or file.</returns>
        public static string GetViewsPath(string filename)
        {
            // Same null/empty and rooted-filename rules as the other path helpers.
            if (string.IsNullOrEmpty(filename))
                return Path.Combine(BaseDirectory, "Views");
            else
                return Path.Combine(BaseDirectory, "Views", filename);
        }
        
        /// <summary>
        /// Gets the path to the Images directory.
        /// </summary>
        /// <param name="filename">Optional filename to append to the path.</param>
        /// <returns>The full path to the Images directory or file.</returns>
        public static string GetImagesPath(string filename)
        {
            // Same null/empty and rooted-filename rules as the other path helpers.
            if (string.IsNullOrEmpty(filename))
                return Path.Combine(BaseDirectory, "Images");
            else
                return Path.Combine(BaseDirectory, "Images", filename);
        }
        
        /// <summary>
        /// Gets the path to the Styles directory.
        /// </summary>
        /// <param name="filename">Optional filename to append to the path.</param>
        /// <returns>The full path to the Styles directory or file.</returns>
        public static string GetStylesPath(string filename)
        {
            // Same null/empty and rooted-filename rules as the other path helpers.
            if (string.IsNullOrEmpty(filename))
                return Path.Combine(BaseDirectory, "Styles");
            else
                return Path.Combine(BaseDirectory, "Styles", filename);
        }
    }
}
