using System;
using System.IO;
using System.Xml;


namespace ValneFen.YBProgram
{
    /// <summary>
    /// Static helpers that read a device-list XML document as a two-level tree: the root's child
    /// elements are protocol versions, and each version's child elements are devices, addressed by
    /// zero-based position.
    /// </summary>
    class YBDeviceListXmlTools
    {
        /// <summary>
        /// Loads the whole file into a new XmlDocument and returns it, or returns null when the
        /// path does not exist, so callers must null-check before using the other helpers.
        /// </summary>
        public static XmlDocument Open_Device_List_XML(string yb_device_list_filename)
        {
            if (File.Exists(yb_device_list_filename))
            {
                XmlDocument temp_device_list_xml = new XmlDocument();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Comment nodes would otherwise become child nodes and shift the positional
                // indexes the other methods use to reach versions and devices.
                readerSettings.IgnoreComments = true;
                XmlReader reader = XmlReader.Create(yb_device_list_filename, readerSettings);
                temp_device_list_xml.Load(reader);

                return temp_device_list_xml;
            }
            else
            {
                // A missing file gives null rather than an exception.
                return null;
            }
        }

        /// <summary>
        /// Returns the root node's children, one node per protocol version, in document order, or
        /// null when the root path selects nothing.
        /// </summary>
        public static XmlNodeList Get_device_list_protocol_ver_list(XmlDocument temp_device_list_xml)
        {
            XmlNode device_list_root_node;
            device_list_root_node = temp_device_list_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_root);
            if (device_list_root_node != null)
            {
                XmlNodeList device_list_ver_list;
                // The root is selected a second time here, but it gives the same node as the
                // checked one above.
                device_list_ver_list = (temp_device_list_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_root)).ChildNodes;

                return device_list_ver_list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the children of the version at the given position, which are that version's
        /// devices. It returns null when the document is null, the root is missing or the index is
        /// past the end.
        /// </summary>
        public static XmlNodeList Get_device_list_DeviceList(XmlDocument temp_device_list_xml, int nprotocol_ver_index)
        {
            if (temp_device_list_xml != null)
            {
                XmlNodeList device_list_ver_list;
                device_list_ver_list = Get_device_list_protocol_ver_list(temp_device_list_xml);
                if (device_list_ver_list != null)
                {
                    // Guards the upper bound only; for example, with 2 versions, index 2 fails
                    // this test and returns null.
                    if (device_list_ver_list.Count > nprotocol_ver_index)
                    {
                        // The node at this position is cast to XmlElement, so the version entries
                        // must be elements.
                        XmlElement device_list_DeviceList_element = (XmlElement)device_list_ver_list[nprotocol_ver_index];
                        XmlNodeList device_list = device_list_DeviceList_element.ChildNodes;

                        return device_list;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the default device in two steps: the root carries the default version index as an
        /// attribute, and that version carries the default device index. The device is then fetched
        /// through Get_device_list_Device. Both ref outputs are reset to 0 first and receive the
        /// indexes only when no early null return is taken.
        /// </summary>
        public static XmlElement Get_device_list_Def_Device(XmlDocument temp_device_list_xml, ref int nprotocol_ver_index, ref int ndevice_index)
        {
            int device_def_protocol_ver_index = 0;
            int device_def_device_index = 0;
            XmlElement device_def_device = null;

            // Cleared up front, so on any null return both callers' indexes read 0.
            nprotocol_ver_index = 0;
            ndevice_index = 0;

            XmlNode device_list_root_node;
            device_list_root_node = temp_device_list_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_root);
            if (device_list_root_node != null)
            {
                XmlElement device_list_root_element;
                device_list_root_element = (XmlElement)device_list_root_node;
                // The attribute text is parsed as an integer; Convert.ToInt32 throws
                // FormatException for non-numeric text.
                device_def_protocol_ver_index = Convert.ToInt32(device_list_root_element.Attributes[YBProgramInfoXmlString.YB_Soft_device_list_def_protocol_ver_index].Value);

                XmlNodeList device_list_ver_list;
                device_list_ver_list = Get_device_list_protocol_ver_list(temp_device_list_xml);
                if (device_list_ver_list != null)
                {
                    // Example: if the root attribute is 3 but there are only 3 versions, the
                    // default version index is out of range and null is returned.
                    if (device_list_ver_list.Count > device_def_protocol_ver_index)
                    {
                        XmlElement device_list_ver_elment;
                        device_list_ver_elment = (XmlElement)device_list_ver_list[device_def_protocol_ver_index];

                        if (device_list_ver_elment != null)
                        {
                            // The default device index is read from the chosen version element,
                            // not from the root.
                            device_def_device_index = Convert.ToInt32(device_list_ver_elment.Attributes[YBProgramInfoXmlString.YB_Soft_device_list_def_device_index].Value);

                            // This can still be null when the device index is past the end of that
                            // version's device list. In that case the method falls through and
                            // returns null with the indexes set.
                            device_def_device = Get_device_list_Device(temp_device_list_xml, device_def_protocol_ver_index, device_def_device_index);
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // The outputs are copied only after every lookup step has run. The caller can then
            // fetch the same device again later with Get_device_list_Device.
            nprotocol_ver_index = device_def_protocol_ver_index;
            ndevice_index = device_def_device_index;

            return device_def_device;
        }

        /// <summary>
        /// Returns the device element at ndevice_index within version nprotocol_ver_index. It
        /// returns null for a null document, a missing version or a device index past the end. For
        /// example, (1, 2) gives the third device of the second version.
        /// </summary>
        public static XmlElement Get_device_list_Device(XmlDocument temp_device_list_xml, int nprotocol_ver_index, int ndevice_index)
        {
            if (temp_device_list_xml != null)
            {
                XmlNodeList device_list_ver_list;
                device_list_ver_list = Get_device_list_DeviceList(temp_device_list_xml, nprotocol_ver_index);
                if (device_list_ver_list != null)
                {
                    // This is the same upper-bound test as for versions, applied to the device
                    // list.
                    if (device_list_ver_list.Count > ndevice_index)
                    {
                        XmlElement device_element;
                        device_element = (XmlElement)device_list_ver_list[ndevice_index];

                        return device_element;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Scans every version and every device in document order and returns the first device
        /// whose device-type child node parses to the requested integer. Both ref indexes start at
        /// -1 and stay -1 when the document or the root is missing.
        /// </summary>
        public static XmlElement Get_device_list_device_from_device_type(XmlDocument temp_device_list_xml, int device_type, ref int nprotocol_ver_index, ref int ndevice_index)
        {
            XmlElement device_element = null;

            XmlElement return_device_element = null;

            // A value of -1 signals to the caller that no search ran.
            nprotocol_ver_index = -1;
            ndevice_index = -1;

            if (temp_device_list_xml != null)
            {
                XmlNodeList device_list_ver_list;
                device_list_ver_list = Get_device_list_protocol_ver_list(temp_device_list_xml);
                if (device_list_ver_list != null)
                {
                    int device_protocol_ver_index = 0;
                    int device_info_index = 0;

                    device_protocol_ver_index = 0;
                    // The outer loop walks versions. device_protocol_ver_index counts them so the
                    // position of the matching version can be reported.
                    foreach (XmlNode device_list_ver_node in device_list_ver_list)
                    {
                        XmlElement device_list_ver_element;
                        device_list_ver_element = (XmlElement)device_list_ver_node;

                        XmlNodeList device_info_list;
                        device_info_list = device_list_ver_element.ChildNodes;

                        if (device_info_list != null)
                        {
                            device_info_index = 0;
                            // The inner loop walks the devices of one version. device_info_index
                            // restarts at 0 for each version.
                            foreach (XmlNode device_list_node in device_info_list)
                            {
                                device_element = (XmlElement)device_list_node;
                                if (device_element != null)
                                {
                                    // Each device must have the device-type child node; its inner
                                    // text is parsed as an integer before comparing.
                                    int device_type_value = Convert.ToInt32(device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_type).InnerText);
                                    if (device_type_value == device_type)
                                    {
                                        return_device_element = device_element;
                                        // Breaking here skips the increment below, so
                                        // device_info_index still holds the matched device's
                                        // position.
                                        break;
                                    }
                                }

                                // The counter advances only after a device has failed to match.
                                device_info_index++;
                            }
                        }
                        else
                        {
                            return return_device_element;
                        }

                        // The outer break also comes before the version counter increments, so
                        // both counters point at the match.
                        if (return_device_element != null)
                        {
                            break;
                        }

                        device_protocol_ver_index++;
                    }

                    // Example: a match on the fourth device of the second version leaves the
                    // counters at 1 and 3. These are the values Get_device_list_Device would take
                    // to return the same element.
                    nprotocol_ver_index = device_protocol_ver_index;
                    ndevice_index = device_info_index;

                    return return_device_element;
                }
                else
                {
                    return return_device_element;
                }
            }
            else
            {
                return return_device_element;
            }
        }

        /// <summary>
        /// This search works like Get_device_list_device_from_device_type, but it matches on the
        /// controller-type child node instead of the device-type node. Outputs start at -1, and the
        /// first match in document order wins.
        /// </summary>
        public static XmlElement Get_device_list_device_from_controller_type(XmlDocument temp_device_list_xml, int controller_type, ref int nprotocol_ver_index, ref int ndevice_index)
        {
            XmlElement device_element = null;

            XmlElement return_device_element = null;

            nprotocol_ver_index = -1;
            ndevice_index = -1;

            if (temp_device_list_xml != null)
            {
                XmlNodeList device_list_ver_list;
                device_list_ver_list = Get_device_list_protocol_ver_list(temp_device_list_xml);
                if (device_list_ver_list != null)
                {
                    int device_protocol_ver_index = 0;
                    int device_info_index = 0;

                    device_protocol_ver_index = 0;
                    foreach (XmlNode device_list_ver_node in device_list_ver_list)
                    {
                        XmlElement device_list_ver_element;
                        device_list_ver_element = (XmlElement)device_list_ver_node;

                        XmlNodeList device_info_list;
                        device_info_list = device_list_ver_element.ChildNodes;

                        if (device_info_list != null)
                        {
                            device_info_index = 0;
                            foreach (XmlNode device_list_node in device_info_list)
                            {
                                device_element = (XmlElement)device_list_node;
                                if (device_element != null)
                                {
                                    // Each device must have the controller-type child node, and
                                    // its text must be numeric. A missing node or non-numeric text
                                    // stops the scan with an exception instead of skipping that
                                    // device.
                                    int controller_index_value = Convert.ToInt32(device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_controller_type).InnerText);
                                    if (controller_index_value == controller_type)
                                    {
                                        return_device_element = device_element;
                                        break;
                                    }
                                }

                                device_info_index++;
                            }
                        }
                        else
                        {
                            return return_device_element;
                        }

                        if (return_device_element != null)
                        {
                            break;
                        }

                        device_protocol_ver_index++;
                    }

                    // When a match was found, these are the version and device positions of that
                    // match.
                    nprotocol_ver_index = device_protocol_ver_index;
                    ndevice_index = device_info_index;

                    return return_device_element;
                }
                else
                {
                    return return_device_element;
                }
            }
            else
            {
                return return_device_element;
            }
        }
    }
}
