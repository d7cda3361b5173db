<?xml version="1.0" encoding="utf-8"?>
<!-- 地址簿用的组织结构：原样复制各元素及其属性(ID、Name、CityCode) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
